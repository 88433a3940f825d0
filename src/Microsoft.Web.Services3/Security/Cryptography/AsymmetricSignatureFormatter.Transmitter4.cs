/*
 * Abstract signature formatter whose key is an asymmetric algorithm exposed as a read-write
 * property.
 */
using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class AsymmetricSignatureFormatter : SignatureFormatter
    {
        public abstract AsymmetricAlgorithm Key { get; set; }
    }
}
