/*
 * Abstract key exchange formatter whose derived classes receive their asymmetric key through
 * SetKey.
 */
using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class AsymmetricKeyExchangeFormatter : KeyExchangeFormatter
    {
        public abstract void SetKey(AsymmetricAlgorithm key);
    }
}
