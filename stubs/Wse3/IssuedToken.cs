// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security, .Tokens, .Cryptography, .Utility): issued tokens and their key
// (WS-Trust P_SHA1 combined entropy, AES key algorithms on System.Security.Cryptography), trust faults, and the wsu:Timestamp
// and xenc:EncryptedData elements of a security header.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.Web.Services3.Security.Cryptography;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security.Utility
{
    /// <summary>The wsu:Timestamp of a security header.</summary>
    public class Timestamp
    {
        private readonly XmlElement element;
        public Timestamp(XmlElement element) { if (element == null) throw new ArgumentNullException("element"); this.element = element; }
    }
}

namespace Microsoft.Web.Services3.Security
{
    public partial class Security
    {
        public Utility.Timestamp Timestamp { get; internal set; }
    }

    /// <summary>An xenc:EncryptedData of the header: the element it encrypts (by reference when sent, the decrypted one when read).</summary>
    public partial class EncryptedData : ISecurityElement
    {
        private readonly SecurityToken token;
        private readonly string reference;
        private readonly XmlElement target;
        public EncryptedData(SecurityToken token, string reference)
        {
            if (token == null) throw new ArgumentNullException("token");
            if (reference == null) throw new ArgumentNullException("reference");
            this.token = token; this.reference = reference;
        }
        internal EncryptedData(SecurityToken token, XmlElement target) { this.token = token; this.target = target; reference = "#" + target.GetAttribute("Id", WsSecurity.Wsu); }
        public string Reference { get { return reference; } }
        public string Type { get; set; }
        public XmlElement TargetElement { get { return target; } }
        public SecurityToken SecurityToken { get { return token; } }
        public Security Container { get; set; }
    }

    /// <summary>A WS-Trust fault.</summary>
    public class TrustFault : WseSoapHeaderException
    {
        public static readonly XmlQualifiedName InvalidRequestCode = new XmlQualifiedName("InvalidRequest", WSTrust.NamespaceURI);
        public static readonly XmlQualifiedName RequestFailedCode = new XmlQualifiedName("RequestFailed", WSTrust.NamespaceURI);
        public static readonly XmlQualifiedName BadRequestCode = new XmlQualifiedName("BadRequest", WSTrust.NamespaceURI);
        public TrustFault(string message, XmlQualifiedName code, Exception innerException) : base(message, code, innerException) { }
    }

    public class RequestedSecurityToken
    {
        public SecurityToken SecurityToken { get; set; }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>A token issued by a security token service, with the key it shares with the service.</summary>
    public abstract class IssuedToken : SecurityToken
    {
        private System.Web.Services.Protocols.SoapProtocolVersion soapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Default;
        public virtual byte[] KeyBytes { get; set; }
        /// <summary>The SOAP version messages about the token (its cancelling, say) are sent in.</summary>
        internal System.Web.Services.Protocols.SoapProtocolVersion GetSoapVersion() { return soapVersion; }
        internal void SetSoapVersion(System.Web.Services.Protocols.SoapProtocolVersion value) { soapVersion = value; }
    }
}

namespace Microsoft.Web.Services3.Security.Cryptography
{
    /// <summary>The P_SHA1 function of TLS (RFC 2246) that WS-Trust uses to combine entropies: HMAC-SHA1 keyed with the secret over A(i) + seed.</summary>
    public class PSHA1
    {
        private readonly byte[] secret, seed;
        public PSHA1(byte[] secret, byte[] seed)
        {
            if (secret == null) throw new ArgumentNullException("secret");
            if (seed == null) throw new ArgumentNullException("seed");
            this.secret = secret; this.seed = seed;
        }

        /// <summary>The bytes from position to position + length of the P_SHA1 output.</summary>
        public byte[] GetKeyBytes(int position, int length)
        {
            if (position < 0 || length < 0) throw new ArgumentOutOfRangeException(position < 0 ? "position" : "length");
            byte[] result = new byte[length];
            using (HMACSHA1 hmac = new HMACSHA1(secret))
            {
                byte[] a = seed, block = new byte[0];
                int blockStart = 0, filled = 0;
                while (filled < length)
                {
                    a = hmac.ComputeHash(a);
                    byte[] input = new byte[a.Length + seed.Length];
                    Buffer.BlockCopy(a, 0, input, 0, a.Length);
                    Buffer.BlockCopy(seed, 0, input, a.Length, seed.Length);
                    block = hmac.ComputeHash(input);
                    int from = Math.Max(position + filled - blockStart, 0);
                    if (from < block.Length)
                    {
                        int n = Math.Min(block.Length - from, length - filled);
                        Buffer.BlockCopy(block, from, result, filled, n);
                        filled += n;
                    }
                    blockStart += block.Length;
                }
            }
            return result;
        }
    }

    /// <summary>An AES key (128, 192 or 256 bits) that wraps other keys with the AES key wrap of XML Encryption.</summary>
    internal sealed class AESKeyAlgorithm : SymmetricKeyAlgorithm
    {
        private SymmetricAlgorithm key;
        public AESKeyAlgorithm(int keySize) { key = Aes.Create(); key.KeySize = keySize; }
        public override SymmetricAlgorithm Key { get { return key; } set { if (value == null) throw new ArgumentNullException("value"); key = value; } }
        public override byte[] KeyBytes { get { return key.Key; } set { key.Key = value; } }
        public override int KeySize { get { return key.KeySize; } }
        public override void GenerateKey() { key.GenerateKey(); }
        public override KeyExchangeFormatter KeyExchangeFormatter { get { return new AESKeyWrapFormatter(key); } }

        private sealed class AESKeyWrapFormatter : KeyExchangeFormatter
        {
            private readonly SymmetricAlgorithm key;
            public AESKeyWrapFormatter(SymmetricAlgorithm key) { this.key = key; }
            public override string AlgorithmURI
            {
                get { return key.KeySize == 128 ? EncryptedXml.XmlEncAES128KeyWrapUrl : key.KeySize == 192 ? EncryptedXml.XmlEncAES192KeyWrapUrl : EncryptedXml.XmlEncAES256KeyWrapUrl; }
            }
            public override byte[] EncryptKey(byte[] keyData) { return EncryptedXml.EncryptKey(keyData, key); }
            public override byte[] DecryptKey(byte[] cipher) { return EncryptedXml.DecryptKey(cipher, key); }
        }
    }
}
