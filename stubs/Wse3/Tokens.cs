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
        /// <summary>Whether the token is in its time of validity; a token without one always is.</summary>
        public virtual bool IsCurrent { get { return true; } }
        /// <summary>The key the token holds; null for a token without one.</summary>
        public virtual Microsoft.Web.Services3.Security.Cryptography.KeyAlgorithm Key { get { return null; } }
        /// <summary>A reference to the token by its Id, for a token in the same message.</summary>
        public virtual SecurityTokenReference AttachedReference { get { return new SecurityTokenReference(this, SecurityTokenReference.SerializationOptions.Reference); } }
        /// <summary>A reference to the token by its key identifier, for a token outside the message.</summary>
        public virtual SecurityTokenReference UnattachedReference { get { return new SecurityTokenReference(this, SecurityTokenReference.SerializationOptions.KeyIdentifier); } }
        /// <summary>The token's own XML element.</summary>
        public virtual System.Xml.XmlElement GetXml(System.Xml.XmlDocument document) { throw new NotSupportedException("A " + GetType().Name + " has no XML form here."); }
    }

    /// <summary>A key derived from a parent token (WS-SecureConversation); this program makes none.</summary>
    public class DerivedKeyToken : SecurityToken
    {
        public const string DerivedKeyTokenType = "http://schemas.xmlsoap.org/ws/2005/02/sc/dk";
        private readonly IDerivableToken parent;
        public DerivedKeyToken(IDerivableToken parent) { if (parent == null) throw new ArgumentNullException("parent"); this.parent = parent; }
        public override string TokenType { get { return DerivedKeyTokenType; } }
        public IDerivableToken Parent { get { return parent; } }
        /// <summary>The first token up the chain of parents that is not a derived key.</summary>
        public SecurityToken Root { get { DerivedKeyToken d = parent as DerivedKeyToken; return d != null ? d.Root : parent as SecurityToken; } }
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
        /// <summary>The certificate as a wsse:BinarySecurityToken (base64, with the token's wsu:Id).</summary>
        public override System.Xml.XmlElement GetXml(System.Xml.XmlDocument document)
        {
            System.Xml.XmlElement e = document.CreateElement("wsse", "BinarySecurityToken", WsSecurity.Wsse);
            e.SetAttribute("ValueType", X509v3);
            e.SetAttribute("EncodingType", WsSecurity.Base64);
            e.Attributes.Append(document.CreateAttribute("wsu", "Id", WsSecurity.Wsu)).Value = Id;
            e.InnerText = Convert.ToBase64String(certificate.RawData);
            return e;
        }
        public override string TokenType { get { return X509v3; } }
        public override bool IsCurrent { get { DateTime now = DateTime.Now; return certificate.NotBefore <= now && now <= certificate.NotAfter; } }
        /// <summary>The certificate's private key; null when it has none.</summary>
        public override Microsoft.Web.Services3.Security.Cryptography.KeyAlgorithm Key
        {
            get { System.Security.Cryptography.RSA k = WsSecurity.PrivateKey(certificate); return k == null ? null : new Microsoft.Web.Services3.Security.Cryptography.RSAKeyAlgorithm(k); }
        }
        public Microsoft.Web.Services3.Security.Cryptography.KeyAlgorithm PublicKey { get { return new Microsoft.Web.Services3.Security.Cryptography.RSAKeyAlgorithm(certificate.GetRSAPublicKey()); } }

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
        /// <summary>Whether the collection holds exactly one token of the type; token is the first found (null when none).</summary>
        public bool Contains<T>(out T token) where T : SecurityToken
        {
            token = null;
            int count = 0;
            foreach (SecurityToken t in this) if (t is T) { if (count++ == 0) token = (T)t; }
            return count == 1;
        }
    }

    /// <summary>Key-wrapping and session-key choices by token type.</summary>
    public class SecurityTokenManager
    {
        private static readonly Dictionary<string, SecurityToken> cache = new Dictionary<string, SecurityToken>();
        /// <summary>The configuration key of the algorithm of issued tokens' keys.</summary>
        public const string TokenKeyAlgorithm = "IssuedTokenKeyAlgorithm";

        /// <summary>A new key of the algorithm configured under the key name (AES256 unless one of AES128, AES192 is named), which must be of the given type.</summary>
        public static Microsoft.Web.Services3.Security.Cryptography.KeyAlgorithm CreateTokenKeyAlgorithm(string name, Type type)
        {
            if (name == null) throw new ArgumentNullException("name");
            int size = name.EndsWith("128", StringComparison.Ordinal) ? 128 : name.EndsWith("192", StringComparison.Ordinal) ? 192 : 256;
            Microsoft.Web.Services3.Security.Cryptography.KeyAlgorithm key = new Microsoft.Web.Services3.Security.Cryptography.AESKeyAlgorithm(size);
            if (type != null && !type.IsInstanceOfType(key)) throw new InvalidOperationException("The key algorithm for " + name + " is not a " + type.Name + ".");
            return key;
        }

        /// <summary>Keeps the token so that later references to its Id resolve to it.</summary>
        public static void Cache(SecurityToken token)
        {
            if (token == null) throw new ArgumentNullException("token");
            lock (cache) cache[token.Id] = token;
        }

        public static SecurityToken GetTokenFromKeyInfo(System.Security.Cryptography.Xml.KeyInfo keyInfo) { return GetTokenFromKeyInfo(keyInfo, null); }

        /// <summary>The token an element holds: a wsse:BinarySecurityToken (a Kerberos AP-REQ, else an X.509 certificate) with its wsu:Id, or a wsc:SecurityContextToken.</summary>
        public static SecurityToken GetTokenFromXml(System.Xml.XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            if (element.LocalName == "BinarySecurityToken" && element.NamespaceURI == WsSecurity.Wsse)
            {
                byte[] raw = Convert.FromBase64String(element.InnerText.Trim());
                string id = element.GetAttribute("Id", WsSecurity.Wsu);
                SecurityToken t = element.GetAttribute("ValueType") == KerberosToken.GssKerberosV5ApReq ? (SecurityToken)new KerberosToken(raw, id) : new X509SecurityToken(new X509Certificate2(raw));
                if (id.Length > 0) t.Id = id;
                return t;
            }
            if (element.LocalName == "SecurityContextToken" && element.NamespaceURI == SecureConversationConstants.XmlNamespace) return new SecurityContextToken(element);
            throw new SecurityFormatException("No token is known for the element " + element.NamespaceURI + ":" + element.LocalName + ".");
        }

        /// <summary>The token a KeyInfo points at: one of the message's tokens by reference, or an X.509 certificate of the stores by key identifier.</summary>
        public static SecurityToken GetTokenFromKeyInfo(System.Security.Cryptography.Xml.KeyInfo keyInfo, SoapContext context)
        {
            if (keyInfo == null) throw new ArgumentNullException("keyInfo");
            foreach (object clause in keyInfo)
            {
                SecurityTokenReference str = clause as SecurityTokenReference;
                if (str == null) continue;
                if (str.Token != null) return str.Token;
                if (str.Reference != null && context != null)
                    foreach (SecurityToken t in context.Security.Tokens) if (t.Id == str.Reference) return t;
                if (str.Reference != null)
                    lock (cache) { SecurityToken t; if (cache.TryGetValue(str.Reference, out t)) return t; }
                if (str.KeyIdentifier != null)
                {
                    X509SecurityToken t = FindCertificate(str.KeyIdentifier);
                    if (t != null) return t;
                }
            }
            return null;
        }

        internal static X509SecurityToken FindCertificate(KeyIdentifier id)
        {
            foreach (StoreLocation loc in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
                foreach (StoreName name in new[] { StoreName.My, StoreName.TrustedPeople, StoreName.AddressBook })
                    foreach (X509Certificate2 c in X509.X509Util.FindCertificateByKeyIdentifier(id.Identifier, loc, name.ToString())) return new X509SecurityToken(c);
            return null;
        }

        private static readonly Dictionary<string, SecurityTokenManager> managers = new Dictionary<string, SecurityTokenManager>();

        public static SecurityTokenManager GetSecurityTokenManagerByTokenType(string tokenType)
        {
            if (tokenType == "X509v3") tokenType = X509SecurityToken.X509v3; // the transmitters name the X.509 token type by its short name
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
        private readonly string valueType = SubjectKeyIdentifier;
        public KeyIdentifier(byte[] identifier) { this.identifier = identifier; }
        public KeyIdentifier(System.Xml.XmlElement element)
        {
            identifier = Convert.FromBase64String(element.InnerText.Trim());
            if (element.HasAttribute("ValueType")) valueType = element.GetAttribute("ValueType");
        }
        public string ValueType { get { return valueType; } }
        public System.Xml.XmlElement GetXml(System.Xml.XmlDocument document)
        {
            System.Xml.XmlElement e = document.CreateElement("wsse", "KeyIdentifier", WsSecurity.Wsse);
            e.SetAttribute("ValueType", valueType);
            e.SetAttribute("EncodingType", WsSecurity.Base64);
            e.InnerText = Convert.ToBase64String(identifier);
            return e;
        }
        public byte[] Identifier { get { return identifier; } }
        public override bool Equals(object obj)
        {
            KeyIdentifier o = obj as KeyIdentifier;
            return o != null && Convert.ToBase64String(o.identifier) == Convert.ToBase64String(identifier);
        }
        public override int GetHashCode() { return Convert.ToBase64String(identifier).GetHashCode(); }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>The session key an xenc:EncryptedKey element carries, wrapped for an X.509 certificate.</summary>
    public class EncryptedKeyToken : SecurityToken
    {
        public const string EncryptedKeyTokenType = "http://docs.oasis-open.org/wss/oasis-wss-soap-message-security-1.1#EncryptedKey";
        private readonly System.Security.Cryptography.Xml.EncryptedKey encryptedKey = new System.Security.Cryptography.Xml.EncryptedKey();
        private byte[] keyBytes;

        public EncryptedKeyToken(System.Xml.XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            encryptedKey.LoadXml(element);
            if (element.HasAttribute("Id")) Id = element.GetAttribute("Id");
        }

        public override string TokenType { get { return EncryptedKeyTokenType; } }
        public System.Security.Cryptography.Xml.EncryptedKey EncryptedKey { get { return encryptedKey; } }
        /// <summary>The unwrapped session key, once the token is verified.</summary>
        public byte[] KeyBytes { get { return keyBytes; } internal set { keyBytes = value; } }
    }

    public class EncryptedKeyTokenManager
    {
        /// <summary>Unwraps the session key with the private key of the certificate the EncryptedKey names; fails when there is none.</summary>
        public void VerifyToken(SecurityToken token)
        {
            EncryptedKeyToken ek = token as EncryptedKeyToken;
            if (ek == null) throw new ArgumentException("Not an EncryptedKeyToken.", "token");
            byte[] ski = null;
            foreach (object clause in ek.EncryptedKey.KeyInfo)
            {
                System.Security.Cryptography.Xml.KeyInfoNode node = clause as System.Security.Cryptography.Xml.KeyInfoNode;
                System.Xml.XmlNode kid = node == null ? null : node.Value.SelectSingleNode(".//*[local-name()='KeyIdentifier']");
                if (kid != null) ski = Convert.FromBase64String(kid.InnerText.Trim());
            }
            X509SecurityToken owner = ski == null ? null : WsSecurity.FindPrivate(ski, null);
            if (owner == null) throw new System.Security.Cryptography.CryptographicException("No certificate with a private key for the encrypted key.");
            ek.KeyBytes = System.Security.Cryptography.Xml.EncryptedXml.DecryptKey(ek.EncryptedKey.CipherData.CipherValue, WsSecurity.PrivateKey(owner.Certificate),
                ek.EncryptedKey.EncryptionMethod.KeyAlgorithm == System.Security.Cryptography.Xml.EncryptedXml.XmlEncRSAOAEPUrl);
        }
    }
}
