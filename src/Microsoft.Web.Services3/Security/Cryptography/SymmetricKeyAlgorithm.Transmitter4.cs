/*
 * Abstract symmetric key holder that exposes the key as an algorithm object, as raw bytes and by
 * size. GenerateKey creates a new key.
 */
using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class SymmetricKeyAlgorithm : KeyAlgorithm
    {
        // Methods
        public abstract void GenerateKey();

        // Properties
        public abstract SymmetricAlgorithm Key { get; set; }
        public abstract byte[] KeyBytes { get; set; }
        public abstract int KeySize { get; }
    }
}
