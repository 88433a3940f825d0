/*
 * Lists how far a token's identity may be used by its receiver.
 */
namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum ImpersonationLevel
    {
        Identification,
        Impersonation,
        Delegation
    }
}
