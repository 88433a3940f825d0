// Stands in for WSE 3.0 (Microsoft.Web.Services3.Design): token providers that find X.509 certificates in the stores.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;

namespace Microsoft.Web.Services3.Design
{
    public abstract class TokenProvider<T> where T : SecurityToken
    {
        public abstract T GetToken();

        /// <summary>The element names a policy file gives this provider, and their types: none unless it reads itself from XML.</summary>
        public virtual IEnumerable<KeyValuePair<string, Type>> GetExtensions() { return new KeyValuePair<string, Type>[0]; }
        public virtual void WriteXml(XmlWriter writer) { throw new NotSupportedException(GetType().Name + " has no policy XML form."); }
        public virtual void ReadXml(XmlReader reader, IDictionary<string, Type> extensions) { throw new NotSupportedException(GetType().Name + " has no policy XML form."); }
    }

    public class X509TokenProvider : TokenProvider<X509SecurityToken>
    {
        private readonly StoreLocation location;
        private readonly StoreName name;
        private readonly string findValue;
        private readonly X509FindType findType;

        public X509TokenProvider(StoreLocation storeLocation, StoreName storeName, string findValue, X509FindType findType)
        {
            if (findValue == null) throw new ArgumentNullException("findValue");
            location = storeLocation; name = storeName; this.findValue = findValue; this.findType = findType;
        }

        public override X509SecurityToken GetToken()
        {
            X509Store store = new X509Store(name, location);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(findType, findValue, false);
                return found.Count > 0 ? new X509SecurityToken(found[0]) : null;
            }
            finally { store.Close(); }
        }
    }

    public class MessageProtectionRequirements
    {
        private SignatureOptions signatureOptions = SignatureOptions.IncludeAction | SignatureOptions.IncludeFaultTo | SignatureOptions.IncludeFrom |
            SignatureOptions.IncludeMessageId | SignatureOptions.IncludeRelatesTo | SignatureOptions.IncludeReplyTo | SignatureOptions.IncludeTo |
            SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;
        private bool encryptBody = true;

        public MessageProtectionRequirements() { }
        public MessageProtectionRequirements(MessageProtectionRequirements other) { signatureOptions = other.signatureOptions; encryptBody = other.encryptBody; }
        public SignatureOptions SignatureOptions { get { return signatureOptions; } set { signatureOptions = value; } }
        public bool EncryptBody { get { return encryptBody; } set { encryptBody = value; } }

        /// <summary>Secures a message as required: a timestamp (WSE's default life of 300 s), the tokens of the Security written, the
        /// signing token's signature over the parts the options name, the body encrypted with the encrypting token, in the order given.
        /// Tokens with a key of their own (Kerberos, issued, wrapped session keys) sign with HMAC-SHA1 and encrypt with AES, X.509
        /// tokens with RSA. Derived keys, signature confirmation and supporting or endorsing tokens are not carried out here.</summary>
        public void Protect(SoapEnvelope envelope, Security.Security security, SecurityToken signingToken, SecurityToken encryptingToken, bool requireDerivedKeys,
            MessageProtectionOrder order, bool requireSignatureConfirmation, SecurityToken supportingToken, SecurityToken endorsingToken, Security.Security requestSecurity)
        {
            if (envelope == null) throw new ArgumentNullException("envelope");
            if (security == null) throw new ArgumentNullException("security");
            if (requireDerivedKeys || requireSignatureConfirmation || supportingToken != null || endorsingToken != null || requestSecurity != null)
                throw new NotSupportedException("Derived keys, signature confirmation and supporting or endorsing tokens are not carried out by this stand-in.");
            XmlElement header = WsSecurity.Header(envelope, true);
            if ((signatureOptions & SignatureOptions.IncludeTimestamp) != 0) WsSecurity.AddTimestamp(header, 300);
            foreach (SecurityToken t in security.Tokens) WsSecurity.AddToken(envelope, header, t);
            List<XmlElement> parts = MutualCertificate10Assertion.Parts(envelope, header, signatureOptions);
            bool encrypt = encryptBody && envelope.Body != null && encryptingToken != null;
            if (encrypt && order == MessageProtectionOrder.EncryptBeforeSign) Encrypt(envelope, header, encryptingToken, new List<XmlElement> { envelope.Body });
            if (parts.Count > 0 && signingToken != null)
            {
                byte[] key = WsSecurity.KeyOf(signingToken);
                if (key == null && !(signingToken is X509SecurityToken)) throw new NotSupportedException("A " + signingToken.GetType().Name + " cannot sign here.");
                security.Elements.Add(key != null ? WsSecurity.Sign(envelope, header, signingToken, key, signingToken.TokenType, parts) : WsSecurity.Sign(envelope, header, (X509SecurityToken)signingToken, parts));
            }
            if (encrypt && order != MessageProtectionOrder.EncryptBeforeSign)
            {
                List<XmlElement> encrypted = new List<XmlElement> { envelope.Body };
                XmlNode signature = header.SelectSingleNode("*[local-name()='Signature'][last()]");
                if (order == MessageProtectionOrder.SignBeforeEncryptAndEncryptSignature && signature != null) encrypted.Add((XmlElement)signature);
                Encrypt(envelope, header, encryptingToken, encrypted);
            }
        }

        private static void Encrypt(SoapEnvelope envelope, XmlElement header, SecurityToken token, IList<XmlElement> parts)
        {
            byte[] key = WsSecurity.KeyOf(token);
            if (key != null) { WsSecurity.Encrypt(envelope, header, token, key, token.TokenType, parts); return; }
            X509SecurityToken x509 = token as X509SecurityToken;
            if (x509 == null) throw new NotSupportedException("A " + token.GetType().Name + " cannot encrypt here.");
            X509SecurityTokenManager manager = (X509SecurityTokenManager)SecurityTokenManager.GetSecurityTokenManagerByTokenType(X509SecurityToken.X509v3);
            string url;
            System.Security.Cryptography.SymmetricAlgorithm session = WsSecurity.SessionKey(manager.DefaultSessionKeyAlgorithm, out url);
            WsSecurity.Encrypt(envelope, header, x509, session, url, manager.DefaultKeyAlgorithm, "EncryptedKey-" + Guid.NewGuid().ToString(), parts);
        }

        /// <summary>Whether a received message meets the requirements: signed with a token of the signing type (the expected token when
        /// one is given) over each part the options name that the message has (its timestamp in any case), and its body encrypted with a
        /// token of the encrypting type when that is required. Derived keys, signature confirmation and supporting tokens are not
        /// checked here, so a requirement of them is not met.</summary>
        public bool AreRequirementsSatisfied(SoapFilter filter, SoapEnvelope envelope, Security.Security security, bool requireDerivedKeys, MessageProtectionOrder order,
            bool requireSignatureConfirmation, Type signingTokenType, Type encryptingTokenType, Type supportingTokenType, SecurityToken expectedToken)
        {
            if (envelope == null) throw new ArgumentNullException("envelope");
            if (security == null) throw new ArgumentNullException("security");
            if (requireDerivedKeys || requireSignatureConfirmation || supportingTokenType != null) return false;
            if (signatureOptions != SignatureOptions.IncludeNone)
            {
                SignatureOptions needed = signatureOptions & SignatureOptions.IncludeTimestamp;
                foreach (XmlElement part in MutualCertificate10Assertion.Parts(envelope, envelope.CreateElement("parts"), signatureOptions)) needed |= WsSecurity.SignedPart(part);
                bool signed = false;
                foreach (ISecurityElement e in security.Elements)
                {
                    MessageSignature s = e as MessageSignature;
                    signed |= s != null && Fits(s.SigningToken, signingTokenType, expectedToken) && (s.SignatureOptions & needed) == needed;
                }
                if (!signed) return false;
            }
            if (!encryptBody || envelope.Body == null) return true;
            foreach (ISecurityElement e in security.Elements)
            {
                EncryptedData d = e as EncryptedData;
                if (d != null && d.TargetElement == envelope.Body && Fits(d.SecurityToken, encryptingTokenType, expectedToken)) return true;
            }
            return false;
        }

        private static bool Fits(SecurityToken token, Type type, SecurityToken expected)
        {
            return token != null && (type == null || type.IsInstanceOfType(token)) && (expected == null || token.Id == expected.Id);
        }
    }

    public class OperationProtectionRequirements
    {
        private readonly MessageProtectionRequirements request, response, fault;

        public OperationProtectionRequirements()
        {
            request = new MessageProtectionRequirements(); response = new MessageProtectionRequirements(); fault = new MessageProtectionRequirements();
            fault.EncryptBody = false;
        }

        public OperationProtectionRequirements(OperationProtectionRequirements other)
        {
            request = new MessageProtectionRequirements(other.request); response = new MessageProtectionRequirements(other.response);
            fault = new MessageProtectionRequirements(other.fault);
        }

        public MessageProtectionRequirements Request { get { return request; } }
        public MessageProtectionRequirements Response { get { return response; } }
        public MessageProtectionRequirements Fault { get { return fault; } }

        internal void WriteElements(System.Xml.XmlWriter writer, string elementName, string action)
        {
            writer.WriteStartElement(elementName);
            if (action != null) writer.WriteAttributeString("requestAction", action);
            Write(writer, "request", request); Write(writer, "response", response); Write(writer, "fault", fault);
            writer.WriteEndElement();
        }

        private static void Write(System.Xml.XmlWriter writer, string name, MessageProtectionRequirements r)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("signatureOptions", r.SignatureOptions.ToString());
            writer.WriteAttributeString("encryptBody", r.EncryptBody ? "true" : "false");
            writer.WriteEndElement();
        }

        internal void ReadElements(System.Xml.XmlReader reader, string elementName, out string action)
        {
            action = reader.GetAttribute("requestAction");
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement(elementName);
            if (empty) return;
            while (reader.MoveToContent() == System.Xml.XmlNodeType.Element)
            {
                MessageProtectionRequirements r = reader.LocalName == "request" ? request : reader.LocalName == "response" ? response : reader.LocalName == "fault" ? fault : null;
                if (r != null)
                {
                    string so = reader.GetAttribute("signatureOptions"), eb = reader.GetAttribute("encryptBody");
                    if (so != null) r.SignatureOptions = (SignatureOptions)Enum.Parse(typeof(SignatureOptions), so);
                    if (eb != null) r.EncryptBody = System.Xml.XmlConvert.ToBoolean(eb);
                }
                reader.Skip();
            }
            reader.ReadEndElement();
        }
    }
}
