/*
 * Policy assertion that gives a filter only to the client input direction. That filter is a
 * SecurityTokenValidationFilter built with an empty actor, mustUnderstand set, and the stored
 * X.509 token with its signing and encryption requirements. Client output, service input and
 * service output all return null.
 */
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

sealed class X509SecurityAssertion : SecurityPolicyAssertion
{
    private readonly bool _requireSigning;
    private readonly bool _requireEncryption;
    private readonly X509SecurityToken _token;

    public X509SecurityAssertion(X509SecurityToken token, bool requireSigning, bool requireEncryption)
    {
        _token = token;
        _requireSigning = requireSigning;
        _requireEncryption = requireEncryption;
    }

    public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
    {
        string actor = string.Empty;
        bool mustUnderstand = true;
        return new SecurityTokenValidationFilter(actor, mustUnderstand, _token, _requireSigning, _requireEncryption);
    }
    public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
    {
        return null;
    }
    public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
    {
        return null;
    }
    public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
    {
        return null;
    }
}
