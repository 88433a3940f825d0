/*
 * Abstract signer and verifier that works over byte arrays or streams. AlgorithmURI returns the
 * algorithm identifier, such as the values in XmlSignature.AlgorithmURI.
 */
namespace Microsoft.Web.Services3.Security.Cryptography
{
    using System.IO;
    using System.Security.Cryptography;

    public abstract class SignatureFormatter
    {
        public abstract string AlgorithmURI { get; }

        public abstract byte[] Sign(byte[] data);
        public abstract byte[] Sign(Stream data);
        public abstract bool Verify(byte[] signature, byte[] data);
        public abstract bool Verify(byte[] signature, Stream data);
    }
}
