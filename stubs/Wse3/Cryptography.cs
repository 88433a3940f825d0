// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Cryptography): the abstract bases of WSE's key algorithms and formatters
// (the files hold most derived classes), and the RSA key of an X.509 token, which wraps keys with RSA-OAEP through EncryptedXml.
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class KeyAlgorithm
    {
        /// <summary>The formatter that wraps and unwraps keys with this key.</summary>
        public abstract KeyExchangeFormatter KeyExchangeFormatter { get; }
    }

    public abstract class EncryptionFormatter { }

    public abstract class KeyExchangeFormatter
    {
        public abstract string AlgorithmURI { get; }
        /// <summary>The inner XML of the xenc:EncryptionMethod element, when the algorithm has parameters.</summary>
        public virtual string Parameters { get; set; }
        public abstract byte[] EncryptKey(byte[] key);
        public abstract byte[] DecryptKey(byte[] cipher);
    }

    internal sealed class RSAKeyAlgorithm : KeyAlgorithm
    {
        private readonly RSA key;
        public RSAKeyAlgorithm(RSA key) { this.key = key; }
        public override KeyExchangeFormatter KeyExchangeFormatter
        {
            get { RSAOAEPKeyExchangeFormatter f = new RSAOAEPKeyExchangeFormatter(); f.SetKey(key); return f; }
        }
    }

    internal sealed class RSAOAEPKeyExchangeFormatter : AsymmetricKeyExchangeFormatter
    {
        private RSA key;
        public override void SetKey(AsymmetricAlgorithm key) { this.key = (RSA)key; }
        public override string AlgorithmURI { get { return EncryptedXml.XmlEncRSAOAEPUrl; } }
        public override byte[] EncryptKey(byte[] key) { return EncryptedXml.EncryptKey(key, this.key, true); }
        public override byte[] DecryptKey(byte[] cipher) { return EncryptedXml.DecryptKey(cipher, key, true); }
    }
}
