/*
 * Token contract with a Mutate call and a Clone that returns the same interface.
 */
namespace Microsoft.Web.Services3.Security.Tokens
{
    public interface IMutableSecurityToken
    {
        void Mutate();

        IMutableSecurityToken Clone();
    }
}
