/*
 * Abstract encryption formatter whose derived classes receive their asymmetric key through SetKey.
 */
using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class AsymmetricEncryptionFormatter : EncryptionFormatter
    {
        public abstract void SetKey(AsymmetricAlgorithm key);
    }
}
