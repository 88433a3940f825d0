/*
 * Token whose raw key bytes can be read but not set.
 */
namespace Microsoft.Web.Services3.Security.Tokens
{
    public interface IDerivableToken
    {
        byte[] KeyBytes
        {
            get;
        }
    }
}
