/*
 * Abstract signature formatter keyed by a raw byte array, as keyed-hash signing uses.
 */
namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class KeyedHashSignatureFormatter : SignatureFormatter
    {
        public abstract byte[] Key { get; set; }
    }
}
