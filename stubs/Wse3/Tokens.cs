// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens): security tokens on X509Certificate2.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public abstract class SecurityToken
    {
        private string id = "SecurityToken-" + Guid.NewGuid().ToString();
        public string Id { get { return id; } set { id = value; } }
        public abstract string TokenType { get; }
        public virtual KeyIdentifier KeyIdentifier { get { return null; } }
    }

    public class X509SecurityToken : SecurityToken
    {
        public const string X509v3 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
        private readonly X509Certificate2 certificate;

        public X509SecurityToken(X509Certificate2 certificate)
        {
            if (certificate == null) throw new ArgumentNullException("certificate");
            this.certificate = certificate;
        }

        public X509Certificate2 Certificate { get { return certificate; } }
        public override string TokenType { get { return X509v3; } }

        public override KeyIdentifier KeyIdentifier
        {
            get
            {
                X509SubjectKeyIdentifierExtension ski = certificate.Extensions["2.5.29.14"] as X509SubjectKeyIdentifierExtension;
                byte[] id = ski != null ? FromHex(ski.SubjectKeyIdentifier) : new System.Security.Cryptography.SHA1Managed().ComputeHash(certificate.GetPublicKey());
                return new KeyIdentifier(id);
            }
        }

        private static byte[] FromHex(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return b;
        }
    }

    public class SecurityTokenCollection : Collection<SecurityToken>
    {
        public SecurityTokenCollection() { }
        public SecurityTokenCollection(IEnumerable<SecurityToken> tokens) { if (tokens != null) foreach (SecurityToken t in tokens) Add(t); }
    }

    /// <summary>Key-wrapping and session-key choices by token type.</summary>
    public class SecurityTokenManager
    {
        private static readonly Dictionary<string, SecurityTokenManager> managers = new Dictionary<string, SecurityTokenManager>();

        public static SecurityTokenManager GetSecurityTokenManagerByTokenType(string tokenType)
        {
            lock (managers)
            {
                SecurityTokenManager m;
                if (!managers.TryGetValue(tokenType, out m))
                {
                    if (tokenType != X509SecurityToken.X509v3) return null;
                    managers[tokenType] = m = new X509SecurityTokenManager();
                }
                return m;
            }
        }
    }

    public class X509SecurityTokenManager : SecurityTokenManager
    {
        private string keyAlgorithm = "RSAOAEP";
        private string sessionKeyAlgorithm = "AES256";
        /// <summary>Key wrapping: RSA15 or RSAOAEP.</summary>
        public string DefaultKeyAlgorithm { get { return keyAlgorithm; } set { keyAlgorithm = value; } }
        /// <summary>Content encryption: AES128, AES192, AES256 or TripleDES.</summary>
        public string DefaultSessionKeyAlgorithm { get { return sessionKeyAlgorithm; } set { sessionKeyAlgorithm = value; } }
    }
}

namespace Microsoft.Web.Services3.Security
{
    public class KeyIdentifier
    {
        public const string SubjectKeyIdentifier = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509SubjectKeyIdentifier";
        private readonly byte[] identifier;
        public KeyIdentifier(byte[] identifier) { this.identifier = identifier; }
        public byte[] Identifier { get { return identifier; } }
        public override bool Equals(object obj)
        {
            KeyIdentifier o = obj as KeyIdentifier;
            return o != null && Convert.ToBase64String(o.identifier) == Convert.ToBase64String(identifier);
        }
        public override int GetHashCode() { return Convert.ToBase64String(identifier).GetHashCode(); }
    }
}
