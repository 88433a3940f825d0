/*
 * Declares an abstract formatter hierarchy. SignatureFormatter requires an algorithm URI plus
 * signing and verifying over either byte arrays or streams. Its asymmetric and keyed-hash
 * subclasses add a Key property of matching type: an AsymmetricAlgorithm or raw bytes. The
 * encryption and key-exchange formatters take an asymmetric key through a SetKey method instead,
 * and SymmetricKeyAlgorithm exposes its key as an algorithm object, as bytes and as a size, and
 * can generate a key.
 */
namespace Microsoft.Web.Services3.Security.Cryptography
{
    using System.IO;
    using System.Security.Cryptography;

    public abstract class AsymmetricEncryptionFormatter : EncryptionFormatter
    {
        // Methods
        public abstract void SetKey(AsymmetricAlgorithm key);
    }

    public abstract class AsymmetricKeyExchangeFormatter : KeyExchangeFormatter
    {
        // Methods
        public abstract void SetKey(AsymmetricAlgorithm key);
    }

    public abstract class AsymmetricSignatureFormatter : SignatureFormatter
    {
        // Properties
        public abstract AsymmetricAlgorithm Key { get; set; }
    }

    public abstract class KeyedHashSignatureFormatter : SignatureFormatter
    {
        // Properties
        public abstract byte[] Key { get; set; }
    }

    public abstract class SignatureFormatter
    {
        // Properties
        public abstract string AlgorithmURI { get; }

        // Methods
        public abstract byte[] Sign(byte[] data);
        public abstract byte[] Sign(Stream data);
        public abstract bool Verify(byte[] signature, byte[] data);
        public abstract bool Verify(byte[] signature, Stream data);
    }

    public abstract class SymmetricKeyAlgorithm : KeyAlgorithm
    {
        // Properties
        public abstract SymmetricAlgorithm Key { get; set; }
        public abstract byte[] KeyBytes { get; set; }
        public abstract int KeySize { get; }

        // Methods
        public abstract void GenerateKey();
    }
}
