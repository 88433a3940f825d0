/// <summary>
/// Mutual-certificate assertion whose client output filter comes from the base class only when
/// constructed with true and is otherwise absent; the client input filter is always absent.
/// </summary>
internal sealed class SecurityOptions : Microsoft.Web.Services3.Design.MutualCertificate10Assertion
{
    private readonly bool secureRequests;
    public SecurityOptions(bool secureRequests)
    {
        this.secureRequests = secureRequests;
    }
    public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
    {
        if (secureRequests)
        {
            return base.CreateClientOutputFilter(context);
        }
        return null;
    }
    public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
    {
        return null;
    }
}
