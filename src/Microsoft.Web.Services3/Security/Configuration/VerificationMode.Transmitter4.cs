/*
 * Lists how a certificate's trust is checked: trusted people, chain, or either.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    public enum VerificationMode
    {
        TrustedPeopleOnly,
        ChainOnly,
        TrustedPeopleOrChain
    }
}
