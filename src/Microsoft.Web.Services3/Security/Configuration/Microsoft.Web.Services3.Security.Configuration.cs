/*
 * Names three verification modes, with explicit values zero to two.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    public enum VerificationMode
    {
        TrustedPeopleOnly = 0,
        ChainOnly = 1,
        TrustedPeopleOrChain = 2
    }
}
