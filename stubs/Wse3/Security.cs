// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security): the WS-Security header, its signatures, and the filters that
// write and read it, handing the work to System.Security.Cryptography.Xml (SignedXml, EncryptedXml).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using X = System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    public interface ISecurityElement
    {
        Security Container { get; set; }
    }

    /// <summary>The wsse:Security header; a SOAP header, so it carries mustUnderstand (set by default) and DidUnderstand.</summary>
    public partial class Security : System.Web.Services.Protocols.SoapHeader
    {
        private readonly SecurityElementCollection elements = new SecurityElementCollection();
        private readonly SecurityTokenCollection tokens = new SecurityTokenCollection();

        public Security() : this(string.Empty) { }
        public Security(string actor) { Actor = actor ?? string.Empty; MustUnderstand = true; elements.SetContainer(this); }
        public SecurityElementCollection Elements { get { return elements; } }
        public SecurityTokenCollection Tokens { get { return tokens; } }
        /// <summary>The security of the request this message answers (or belongs to).</summary>
        public Security RequestSecurity { get; set; }

        /// <summary>Writes the header into the envelope: its actor, mustUnderstand and the X.509 tokens not yet in the message
        /// (signatures and encrypted keys are written when they are computed).</summary>
        public void SerializeXml(SoapEnvelope envelope)
        {
            if (envelope == null) throw new ArgumentNullException("envelope");
            XmlElement header = WsSecurity.Header(envelope, true);
            string ns = envelope.Envelope.NamespaceURI, prefix = envelope.Envelope.Prefix;
            if (Actor.Length > 0) { XmlAttribute a = envelope.CreateAttribute(prefix, envelope.CurrentSoap.AttributeNameActor, ns); a.Value = Actor; header.Attributes.Append(a); }
            XmlAttribute mu = envelope.CreateAttribute(prefix, "mustUnderstand", ns);
            mu.Value = SoapHelper.GetEncodedStringFromBoolean(MustUnderstand);
            header.Attributes.Append(mu);
            foreach (SecurityToken t in tokens)
            {
                X509SecurityToken x = t as X509SecurityToken;
                if (x != null && WsSecurity.FindById(envelope, x.Id) == null) WsSecurity.AddBinaryToken(header, x);
            }
        }

        /// <summary>Reads a wsse:Security header of a message: its tokens (decrypting what is encrypted for them) and checked signatures.</summary>
        public void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            SoapEnvelope envelope = element.OwnerDocument as SoapEnvelope;
            if (envelope == null || element.LocalName != "Security" || element.NamespaceURI != WsSecurity.Wsse)
                throw new SecurityFormatException(SecurityFault.InvalidSecurityMessage);
            WsSecurity.Load(envelope, element, this, null);
        }
    }

    public class SignatureReference : X.Reference
    {
        private readonly XmlElement target;
        public SignatureReference(string uri, XmlElement target) : base(uri) { this.target = target; }
        public XmlElement TargetElement { get { return target; } }
    }

    public class MessageSignature : X.Signature, ISecurityElement
    {
        private readonly SecurityToken signingToken;
        public MessageSignature(SecurityToken signingToken) { this.signingToken = signingToken; SignedInfo = new X.SignedInfo(); }
        public SecurityToken SigningToken { get { return signingToken; } }
        /// <summary>The parts of the message the signature covers.</summary>
        public SignatureOptions SignatureOptions { get; set; }
        public Security Container { get; set; }
    }

    /// <summary>Writes the wsse:Security header of an outgoing message.</summary>
    public abstract class SendSecurityFilter : SoapFilter
    {
        private readonly string actor;
        private readonly bool clientSide;
        protected SendSecurityFilter(string serviceActor, bool clientSide) { actor = serviceActor ?? string.Empty; this.clientSide = clientSide; }
        public abstract void SecureMessage(SoapEnvelope envelope, Security security);

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            Security security = new Security(actor);
            SecureMessage(envelope, security);
            envelope.Security = security;
            envelope.Context.SetSecurity(security);
            return SoapFilterResult.Continue;
        }
    }

    /// <summary>Reads the wsse:Security header of an incoming message: decrypts, checks signatures, then lets the caller judge.</summary>
    public abstract class ReceiveSecurityFilter : SoapFilter
    {
        private readonly string actor;
        private readonly bool clientSide;
        protected ReceiveSecurityFilter(string serviceActor, bool clientSide) { actor = serviceActor ?? string.Empty; this.clientSide = clientSide; }
        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security);

        /// <summary>Tokens whose private keys may decrypt the message; the stores are searched besides.</summary>
        public virtual IEnumerable<SecurityToken> GetDecryptionTokens() { return new SecurityToken[0]; }

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            bool readBefore = envelope.Security != null && WsSecurity.Header(envelope, false) == null;
            Security security = readBefore ? envelope.Security : WsSecurity.Read(envelope, actor, GetDecryptionTokens());
            envelope.Security = security;
            envelope.Context.SetSecurity(security);
            ValidateMessageSecurity(envelope, security);
            return SoapFilterResult.Continue;
        }
    }

    internal static class WsSecurity
    {
        public const string Wsse = SoapWsUtility.WSSE_Constants.NamespaceURI;
        public const string Wsu = SoapWsUtility.WSU_Constants.NamespaceURI;
        internal const string Base64 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

        private sealed class IdSignedXml : SignedXml
        {
            public IdSignedXml(XmlDocument doc) : base(doc) { }
            public IdSignedXml(XmlElement e) : base(e) { }
            public override XmlElement GetIdElement(XmlDocument doc, string id)
            {
                XmlElement e = base.GetIdElement(doc, id);
                return e ?? FindById(doc, id);
            }
        }

        public static XmlElement FindById(XmlDocument doc, string id)
        {
            foreach (XmlElement e in doc.SelectNodes("//*[@*[local-name()='Id']]"))
                if (e.GetAttribute("Id", Wsu) == id || e.GetAttribute("Id") == id) return e;
            return null;
        }

        public static string EnsureId(XmlElement e, string prefix)
        {
            string id = e.GetAttribute("Id", Wsu);
            if (id.Length == 0) { id = prefix + "-" + Guid.NewGuid().ToString(); XmlAttribute a = e.OwnerDocument.CreateAttribute("wsu", "Id", Wsu); a.Value = id; e.Attributes.Append(a); }
            return id;
        }

        public static XmlElement Header(SoapEnvelope envelope, bool create)
        {
            XmlElement header = create ? envelope.CreateHeader() : envelope.Header;
            if (header == null) return null;
            foreach (XmlNode n in header.ChildNodes)
                if (n is XmlElement && n.LocalName == "Security" && n.NamespaceURI == Wsse) return (XmlElement)n;
            if (!create) return null;
            XmlElement s = envelope.CreateElement("wsse", "Security", Wsse);
            s.SetAttribute("xmlns:wsu", Wsu);
            XmlAttribute mu = envelope.CreateAttribute(envelope.Envelope.Prefix, "mustUnderstand", envelope.Envelope.NamespaceURI);
            mu.Value = "1"; s.Attributes.Append(mu);
            return (XmlElement)header.PrependChild(s);
        }

        public static void AddTimestamp(XmlElement security, int ttlSeconds)
        {
            XmlDocument d = security.OwnerDocument;
            XmlElement ts = d.CreateElement("wsu", "Timestamp", Wsu);
            DateTime now = DateTime.UtcNow;
            ts.AppendChild(d.CreateElement("wsu", "Created", Wsu)).InnerText = XmlConvert.ToString(now, "yyyy-MM-ddTHH:mm:ss.fffZ");
            ts.AppendChild(d.CreateElement("wsu", "Expires", Wsu)).InnerText = XmlConvert.ToString(now.AddSeconds(ttlSeconds), "yyyy-MM-ddTHH:mm:ss.fffZ");
            EnsureId(ts, "Timestamp");
            security.AppendChild(ts);
        }

        /// <summary>Writes the token as a wsse:BinarySecurityToken unless the message has it already: an X.509 certificate or a Kerberos AP-REQ.</summary>
        public static void AddToken(SoapEnvelope envelope, XmlElement security, SecurityToken token)
        {
            if (FindById(envelope, token.Id) != null) return;
            if (token is X509SecurityToken) { AddBinaryToken(security, (X509SecurityToken)token); return; }
            if (!(token is KerberosToken)) throw new NotSupportedException("A " + token.GetType().Name + " cannot be written as a binary security token.");
            XmlElement bst = (XmlElement)security.AppendChild(envelope.CreateElement("wsse", "BinarySecurityToken", Wsse));
            bst.SetAttribute("ValueType", KerberosToken.GssKerberosV5ApReq);
            bst.SetAttribute("EncodingType", Base64);
            XmlAttribute id = envelope.CreateAttribute("wsu", "Id", Wsu); id.Value = token.Id; bst.Attributes.Append(id);
            bst.InnerText = Convert.ToBase64String(((KerberosToken)token).GetRequest());
        }

        public static XmlElement AddBinaryToken(XmlElement security, X509SecurityToken token) { return (XmlElement)security.AppendChild(token.GetXml(security.OwnerDocument)); }

        /// <summary>Signs the given parts with the token's private key (exclusive c14n, RSA-SHA1 as WSE 3.0 does).</summary>
        public static MessageSignature Sign(SoapEnvelope envelope, XmlElement security, X509SecurityToken token, IList<XmlElement> parts)
        {
            RSA key = PrivateKey(token.Certificate);
            if (key == null) throw new CryptographicException("The signing certificate has no private key: " + token.Certificate.Subject);
            return Sign(envelope, security, token, parts, key, null, token.Id, X509SecurityToken.X509v3);
        }

        /// <summary>Signs the given parts with the session key of the xenc:EncryptedKey of the given Id (HMAC-SHA1), referring to it.</summary>
        public static MessageSignature Sign(SoapEnvelope envelope, XmlElement security, byte[] sessionKey, string encryptedKeyId, IList<XmlElement> parts)
        {
            return Sign(envelope, security, null, parts, null, new HMACSHA1(sessionKey), encryptedKeyId, EncryptedKeyToken.EncryptedKeyTokenType);
        }

        /// <summary>Signs the given parts with a token's own key (HMAC-SHA1), referring to the token by its Id.</summary>
        public static MessageSignature Sign(SoapEnvelope envelope, XmlElement security, SecurityToken token, byte[] key, string valueType, IList<XmlElement> parts)
        {
            return Sign(envelope, security, token, parts, null, new HMACSHA1(key), token.Id, valueType);
        }

        /// <summary>Encrypts the content of each part with a token's own key (AES), each EncryptedData referring to the token by its Id,
        /// listed in an xenc:ReferenceList placed before the signatures.</summary>
        public static void Encrypt(SoapEnvelope envelope, XmlElement security, SecurityToken token, byte[] key, string valueType, IList<XmlElement> parts)
        {
            Aes aes = Aes.Create();
            aes.Key = key;
            string url = key.Length == 16 ? EncryptedXml.XmlEncAES128Url : key.Length == 24 ? EncryptedXml.XmlEncAES192Url : EncryptedXml.XmlEncAES256Url;
            XmlElement list = envelope.CreateElement("xenc", "ReferenceList", EncryptedXml.XmlEncNamespaceUrl);
            foreach (XmlElement part in parts)
            {
                X.EncryptedData d = new X.EncryptedData();
                d.Type = EncryptedXml.XmlEncElementContentUrl;
                d.Id = "EncryptedContent-" + Guid.NewGuid().ToString();
                d.EncryptionMethod = new X.EncryptionMethod(url);
                XmlElement str = envelope.CreateElement("wsse", "SecurityTokenReference", Wsse);
                XmlElement re = (XmlElement)str.AppendChild(envelope.CreateElement("wsse", "Reference", Wsse));
                re.SetAttribute("URI", "#" + token.Id); re.SetAttribute("ValueType", valueType);
                d.KeyInfo.AddClause(new X.KeyInfoNode(str));
                d.CipherData.CipherValue = new EncryptedXml().EncryptData(part, aes, true);
                ((XmlElement)list.AppendChild(envelope.CreateElement("xenc", "DataReference", EncryptedXml.XmlEncNamespaceUrl))).SetAttribute("URI", "#" + d.Id);
                EncryptedXml.ReplaceElement(part, d, true);
            }
            security.InsertBefore(list, security.SelectSingleNode("*[local-name()='Signature']"));
        }

        /// <summary>The symmetric key a token holds: a wrapped session key, an issued token's key or a Kerberos session key.</summary>
        internal static byte[] KeyOf(SecurityToken token)
        {
            if (token is EncryptedKeyToken) return ((EncryptedKeyToken)token).KeyBytes;
            if (token is IssuedToken) return ((IssuedToken)token).KeyBytes;
            return token is KerberosToken ? ((KerberosToken)token).SessionKey : null;
        }

        private static SecurityToken ById(string id, IEnumerable<SecurityToken> tokens, IEnumerable<SecurityToken> unattached)
        {
            foreach (IEnumerable<SecurityToken> list in new[] { tokens, unattached })
                if (list != null) foreach (SecurityToken t in list) if (t.Id == id) return t;
            return null;
        }

        private static MessageSignature Sign(SoapEnvelope envelope, XmlElement security, SecurityToken token, IList<XmlElement> parts, RSA key, KeyedHashAlgorithm mac, string tokenId, string valueType)
        {
            IdSignedXml signed = new IdSignedXml(envelope);
            signed.SigningKey = key;
            signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signed.SignedInfo.SignatureMethod = mac != null ? SignedXml.XmlDsigHMACSHA1Url : SignedXml.XmlDsigRSASHA1Url;
            MessageSignature result = new MessageSignature(token);
            foreach (XmlElement part in parts)
            {
                SignatureReference r = new SignatureReference("#" + EnsureId(part, "Id"), part);
                r.DigestMethod = SignedXml.XmlDsigSHA1Url;
                r.AddTransform(new XmlDsigExcC14NTransform());
                signed.AddReference(r);
            }
            X.KeyInfo ki = new X.KeyInfo();
            XmlElement str = envelope.CreateElement("wsse", "SecurityTokenReference", Wsse);
            XmlElement re = (XmlElement)str.AppendChild(envelope.CreateElement("wsse", "Reference", Wsse));
            re.SetAttribute("URI", "#" + tokenId); re.SetAttribute("ValueType", valueType);
            ki.AddClause(new X.KeyInfoNode(str));
            signed.KeyInfo = ki;
            if (mac != null) signed.ComputeSignature(mac); else signed.ComputeSignature();
            security.AppendChild(envelope.ImportNode(signed.GetXml(), true));
            result.SignedInfo = signed.SignedInfo;
            result.SignatureValue = signed.SignatureValue;
            return result;
        }

        /// <summary>A new session key of the algorithm named (AES128, AES192, AES256 or TripleDES) and its URL.</summary>
        public static SymmetricAlgorithm SessionKey(string sessionKeyAlgorithm, out string url)
        {
            SymmetricAlgorithm session;
            switch (sessionKeyAlgorithm)
            {
                case "AES128": session = Aes.Create(); session.KeySize = 128; url = EncryptedXml.XmlEncAES128Url; break;
                case "AES192": session = Aes.Create(); session.KeySize = 192; url = EncryptedXml.XmlEncAES192Url; break;
                case "TripleDES": session = TripleDES.Create(); url = EncryptedXml.XmlEncTripleDESUrl; break;
                default: session = Aes.Create(); session.KeySize = 256; url = EncryptedXml.XmlEncAES256Url; break;
            }
            return session;
        }

        /// <summary>Wraps the session key for the token's public key in a wsse EncryptedKey of the given Id, placed before the
        /// signatures, and encrypts the content of each part with it.</summary>
        public static void Encrypt(SoapEnvelope envelope, XmlElement security, X509SecurityToken token, SymmetricAlgorithm session, string sessionUrl,
            string keyAlgorithm, string encryptedKeyId, IList<XmlElement> parts)
        {
            bool oaep = keyAlgorithm != "RSA15";
            X.EncryptedKey ek = new X.EncryptedKey();
            ek.Id = encryptedKeyId;
            ek.EncryptionMethod = new X.EncryptionMethod(oaep ? EncryptedXml.XmlEncRSAOAEPUrl : EncryptedXml.XmlEncRSA15Url);
            ek.CipherData.CipherValue = EncryptedXml.EncryptKey(session.Key, token.Certificate.GetRSAPublicKey(), oaep);
            List<X.EncryptedData> data = new List<X.EncryptedData>();
            foreach (XmlElement part in parts)
            {
                X.EncryptedData d = new X.EncryptedData();
                d.Type = EncryptedXml.XmlEncElementContentUrl;
                d.Id = "EncryptedContent-" + Guid.NewGuid().ToString();
                d.EncryptionMethod = new X.EncryptionMethod(sessionUrl);
                d.CipherData.CipherValue = new EncryptedXml().EncryptData(part, session, true);
                ek.AddReference(new X.DataReference("#" + d.Id));
                data.Add(d);
            }
            XmlElement str = envelope.CreateElement("wsse", "SecurityTokenReference", Wsse);
            XmlElement kid = (XmlElement)str.AppendChild(envelope.CreateElement("wsse", "KeyIdentifier", Wsse));
            kid.SetAttribute("ValueType", KeyIdentifier.SubjectKeyIdentifier); kid.SetAttribute("EncodingType", Base64);
            kid.InnerText = Convert.ToBase64String(token.KeyIdentifier.Identifier);
            ek.KeyInfo.AddClause(new X.KeyInfoNode(str));
            XmlNode signature = security.SelectSingleNode("*[local-name()='Signature']");
            security.InsertBefore(envelope.ImportNode(ek.GetXml(), true), signature);
            for (int i = 0; i < parts.Count; i++) EncryptedXml.ReplaceElement(parts[i], data[i], true);
        }

        /// <summary>Decrypts and checks the wsse:Security header meant for the actor, and takes it off the envelope.</summary>
        public static Security Read(SoapEnvelope envelope, string actor, IEnumerable<SecurityToken> decryptionTokens)
        {
            Security result = new Security(actor);
            XmlElement header = Header(envelope, false);
            if (header == null) return result;
            Load(envelope, header, result, decryptionTokens);
            header.ParentNode.RemoveChild(header);
            return result;
        }

        /// <summary>Reads the header's tokens, decrypts what their keys open and checks the signatures, into the Security given.</summary>
        public static void Load(SoapEnvelope envelope, XmlElement header, Security result, IEnumerable<SecurityToken> decryptionTokens)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(envelope.NameTable);
            ns.AddNamespace("wsse", Wsse); ns.AddNamespace("xenc", EncryptedXml.XmlEncNamespaceUrl); ns.AddNamespace("ds", XmlSignature.NamespaceURI); ns.AddNamespace("wsu", Wsu);
            foreach (XmlElement bst in header.SelectNodes("wsse:BinarySecurityToken", ns)) result.Tokens.Add(SecurityTokenManager.GetTokenFromXml(bst));
            Dictionary<EncryptedKeyToken, KeyIdentifier> wrappedFor = new Dictionary<EncryptedKeyToken, KeyIdentifier>();
            foreach (XmlElement ekx in header.SelectNodes("xenc:EncryptedKey", ns))
            {
                EncryptedKeyToken ekt = new EncryptedKeyToken(ekx);
                X.EncryptedKey ek = ekt.EncryptedKey;
                XmlElement kid = (XmlElement)ekx.SelectSingleNode(".//wsse:KeyIdentifier", ns);
                X509SecurityToken owner = kid == null ? null : FindPrivate(Convert.FromBase64String(kid.InnerText.Trim()), decryptionTokens);
                if (owner == null) throw new CryptographicException("No certificate with a private key for the message's encrypted key.");
                byte[] sessionKey = EncryptedXml.DecryptKey(ek.CipherData.CipherValue, PrivateKey(owner.Certificate), ek.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncRSAOAEPUrl);
                ekt.KeyBytes = sessionKey;
                wrappedFor[ekt] = owner.KeyIdentifier;
                result.Tokens.Add(ekt);
                foreach (X.EncryptedReference r in ek.ReferenceList)
                {
                    XmlElement edx = FindById(envelope, r.Uri.TrimStart('#'));
                    if (edx == null) throw new CryptographicException("Encrypted data not found: " + r.Uri);
                    X.EncryptedData ed = new X.EncryptedData(); ed.LoadXml(edx);
                    SymmetricAlgorithm alg = ed.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncTripleDESUrl ? (SymmetricAlgorithm)TripleDES.Create() : Aes.Create();
                    alg.Key = sessionKey;
                    XmlNode parent = edx.ParentNode, before = edx.PreviousSibling;
                    new EncryptedXml(envelope).ReplaceData(edx, new EncryptedXml().DecryptData(ed, alg));
                    XmlElement plain = (before == null ? parent.FirstChild : before.NextSibling) as XmlElement;
                    if (plain != null && ed.Type != EncryptedXml.XmlEncElementContentUrl) result.Elements.Add(new EncryptedData(ekt, plain));
                }
            }
            foreach (XmlElement dr in header.SelectNodes("xenc:ReferenceList/xenc:DataReference", ns))
            {
                XmlElement edx = FindById(envelope, dr.GetAttribute("URI").TrimStart('#'));
                if (edx == null) throw new CryptographicException("Encrypted data not found: " + dr.GetAttribute("URI"));
                X.EncryptedData ed = new X.EncryptedData(); ed.LoadXml(edx);
                XmlElement re = (XmlElement)edx.SelectSingleNode("ds:KeyInfo/wsse:SecurityTokenReference/wsse:Reference", ns);
                SecurityToken owner = re == null ? null : ById(re.GetAttribute("URI").TrimStart('#'), result.Tokens, decryptionTokens);
                byte[] key = KeyOf(owner);
                if (key == null) throw new CryptographicException("No token with a key for the message's encrypted data.");
                Aes alg = Aes.Create(); alg.Key = key;
                XmlElement parent = (XmlElement)edx.ParentNode;
                new EncryptedXml(envelope).ReplaceData(edx, new EncryptedXml().DecryptData(ed, alg));
                if (ed.Type == EncryptedXml.XmlEncElementContentUrl) result.Elements.Add(new EncryptedData(owner, parent));
            }
            foreach (XmlElement sx in header.SelectNodes("ds:Signature", ns))
            {
                IdSignedXml signed = new IdSignedXml(envelope);
                signed.LoadXml(sx);
                SecurityToken signer = SigningToken((XmlElement)sx.SelectSingleNode("ds:KeyInfo/wsse:SecurityTokenReference", ns), result.Tokens, wrappedFor, decryptionTokens);
                if (signer == null) throw new CryptographicException("The signature's token is not in the message.");
                byte[] macKey = KeyOf(signer);
                if (!(macKey != null ? signed.CheckSignature(new HMACSHA1(macKey)) : signed.CheckSignature(((X509SecurityToken)signer).Certificate.GetRSAPublicKey())))
                    throw new CryptographicException("The message signature is not valid.");
                MessageSignature ms = new MessageSignature(signer);
                foreach (X.Reference r in signed.SignedInfo.References)
                    ms.SignedInfo.AddReference(new SignatureReference(r.Uri, FindById(envelope, r.Uri.TrimStart('#'))));
                ms.SignatureValue = signed.SignatureValue;
                foreach (SignatureReference r in ms.SignedInfo.References) ms.SignatureOptions |= SignedPart(r.TargetElement);
                result.Elements.Add(ms);
            }
            XmlElement ts = (XmlElement)header.SelectSingleNode("wsu:Timestamp", ns);
            if (ts != null) result.Timestamp = new Utility.Timestamp(ts);
        }

        /// <summary>The signature option a signed element stands for: the body, the timestamp or a WS-Addressing header.</summary>
        internal static SignatureOptions SignedPart(XmlElement e)
        {
            if (e == null) return 0;
            if (e.LocalName == "Body" && e.ParentNode == e.OwnerDocument.DocumentElement) return SignatureOptions.IncludeSoapBody;
            if (e.LocalName == "Timestamp" && e.NamespaceURI == Wsu) return SignatureOptions.IncludeTimestamp;
            if (e.NamespaceURI != Microsoft.Web.Services3.Addressing.WSAddressing.NamespaceIdentifier) return 0;
            switch (e.LocalName)
            {
                case "Action": return SignatureOptions.IncludeAction;
                case "To": return SignatureOptions.IncludeTo;
                case "FaultTo": return SignatureOptions.IncludeFaultTo;
                case "From": return SignatureOptions.IncludeFrom;
                case "MessageID": return SignatureOptions.IncludeMessageId;
                case "RelatesTo": return SignatureOptions.IncludeRelatesTo;
                case "ReplyTo": return SignatureOptions.IncludeReplyTo;
            }
            return 0;
        }

        /// <summary>The token a signature's SecurityTokenReference names: by Id, a token of the message; by key identifier, a certificate
        /// of the message or the session key wrapped in it for that certificate, else a certificate of the stores.</summary>
        private static SecurityToken SigningToken(XmlElement str, IEnumerable<SecurityToken> tokens, Dictionary<EncryptedKeyToken, KeyIdentifier> wrappedFor,
            IEnumerable<SecurityToken> unattached)
        {
            if (str == null) return null;
            SecurityTokenReference reference = new SecurityTokenReference(str);
            if (reference.KeyIdentifier == null) return reference.Reference == null ? null : ById(reference.Reference, tokens, unattached);
            foreach (SecurityToken t in tokens)
            {
                EncryptedKeyToken ek = t as EncryptedKeyToken;
                if (reference.KeyIdentifier.Equals(ek != null ? wrappedFor[ek] : t.KeyIdentifier)) return t;
            }
            return SecurityTokenManager.FindCertificate(reference.KeyIdentifier);
        }

        internal static RSA PrivateKey(X509Certificate2 certificate)
        {
            RSA key = null;
            try { key = certificate.GetRSAPrivateKey(); } catch (CryptographicException) { }
            return key ?? (certificate.HasPrivateKey ? certificate.PrivateKey as RSA : null);
        }

        internal static X509SecurityToken FindPrivate(byte[] ski, IEnumerable<SecurityToken> tokens)
        {
            KeyIdentifier wanted = new KeyIdentifier(ski);
            if (tokens != null)
                foreach (SecurityToken t in tokens)
                {
                    X509SecurityToken x = t as X509SecurityToken;
                    if (x != null && x.Certificate.HasPrivateKey && wanted.Equals(x.KeyIdentifier)) return x;
                }
            foreach (StoreLocation loc in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
                foreach (X509Certificate2 c in X509.X509Util.FindCertificateByKeyIdentifier(ski, loc, StoreName.My.ToString()))
                    if (c.HasPrivateKey) return new X509SecurityToken(c);
            return null;
        }
    }
}
