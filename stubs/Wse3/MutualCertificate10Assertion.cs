// Stands in for WSE 3.0 (Microsoft.Web.Services3.Design): the mutualCertificate10Security assertion. The client signs with its
// certificate and encrypts for the service's; the service's response is read the same way back.
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Design
{
    public class MutualCertificate10Assertion : SecurityPolicyAssertion
    {
        public X509TokenProvider ClientX509TokenProvider { get; set; }
        public X509TokenProvider ServiceX509TokenProvider { get; set; }
        public bool EstablishSecurityContext { get; set; }
        public bool RenewExpiredSecurityContext { get; set; }

        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context) { return new ClientOutputFilter(this); }
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context) { return new ClientInputFilter(this); }
        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context) { return new ServiceInputFilter(this); }
        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context) { return new ServiceOutputFilter(this); }

        private static X509SecurityToken Token(X509TokenProvider provider, string which)
        {
            X509SecurityToken token = provider != null ? provider.GetToken() : null;
            if (token == null) throw new InvalidOperationException("No " + which + " certificate for mutualCertificate10Security.");
            return token;
        }

        /// <summary>Writes the security header. With keyedForRecipient (the service's responses) a session key is wrapped for the
        /// recipient in any case and signs first (HMAC-SHA1, the signature the transmitters' SignatureVerifyingFilter reads by the
        /// recipient's key identifier), the sender's certificate signs the same parts besides, and the body is encrypted with that key.</summary>
        internal static void Secure(SoapEnvelope envelope, MessageProtectionRequirements req, X509SecurityToken signer, X509SecurityToken recipient,
            MessageProtectionOrder order, int ttl, Security.Security security, bool keyedForRecipient)
        {
            XmlElement header = WsSecurity.Header(envelope, true);
            if ((req.SignatureOptions & SignatureOptions.IncludeTimestamp) != 0) WsSecurity.AddTimestamp(header, ttl);
            WsSecurity.AddBinaryToken(header, signer);
            security.Tokens.Add(signer);
            bool encrypt = req.EncryptBody && envelope.Body != null && recipient != null;
            List<XmlElement> parts = Parts(envelope, header, req.SignatureOptions);
            bool keyed = keyedForRecipient && recipient != null && parts.Count > 0;
            XmlElement[] encrypted = encrypt ? new[] { envelope.Body } : new XmlElement[0];
            X509SecurityTokenManager manager = (X509SecurityTokenManager)SecurityTokenManager.GetSecurityTokenManagerByTokenType(X509SecurityToken.X509v3);
            string url, keyId = "EncryptedKey-" + Guid.NewGuid().ToString();
            System.Security.Cryptography.SymmetricAlgorithm session = WsSecurity.SessionKey(manager.DefaultSessionKeyAlgorithm, out url);
            if ((encrypt || keyed) && order == MessageProtectionOrder.EncryptBeforeSign)
                WsSecurity.Encrypt(envelope, header, recipient, session, url, manager.DefaultKeyAlgorithm, keyId, encrypted);
            if (keyed) security.Elements.Add(WsSecurity.Sign(envelope, header, session.Key, keyId, parts));
            if (parts.Count > 0) security.Elements.Add(WsSecurity.Sign(envelope, header, signer, parts));
            if ((encrypt || keyed) && order != MessageProtectionOrder.EncryptBeforeSign)
                WsSecurity.Encrypt(envelope, header, recipient, session, url, manager.DefaultKeyAlgorithm, keyId, encrypted);
        }

        internal static List<XmlElement> Parts(SoapEnvelope envelope, XmlElement security, SignatureOptions options)
        {
            List<XmlElement> parts = new List<XmlElement>();
            if ((options & SignatureOptions.IncludeTimestamp) != 0)
                foreach (XmlNode n in security.ChildNodes) if (n.LocalName == "Timestamp") parts.Add((XmlElement)n);
            string[] names = { "Action", "FaultTo", "From", "MessageID", "RelatesTo", "ReplyTo", "To" };
            SignatureOptions[] flags = { SignatureOptions.IncludeAction, SignatureOptions.IncludeFaultTo, SignatureOptions.IncludeFrom,
                SignatureOptions.IncludeMessageId, SignatureOptions.IncludeRelatesTo, SignatureOptions.IncludeReplyTo, SignatureOptions.IncludeTo };
            if (envelope.Header != null) foreach (XmlNode n in envelope.Header.ChildNodes)
                if (n is XmlElement && n.NamespaceURI == Microsoft.Web.Services3.Addressing.WSAddressing.NamespaceIdentifier)
                {
                    int i = Array.IndexOf(names, n.LocalName);
                    if (i >= 0 && (options & flags[i]) != 0) parts.Add((XmlElement)n);
                }
            if ((options & SignatureOptions.IncludeSoapBody) != 0 && envelope.Body != null) parts.Add(envelope.Body);
            return parts;
        }

        /// <summary>The operation state entry where the service keeps the request's signer, to encrypt the response for it.</summary>
        private const string RequestSigner = "MutualCertificate10Assertion.RequestSigner";

        internal static X509SecurityToken Check(Security.Security security, MessageProtectionRequirements req, X509SecurityToken expectedSigner)
        {
            foreach (object e in security.Elements)
            {
                MessageSignature s = e as MessageSignature;
                X509SecurityToken t = s == null ? null : s.SigningToken as X509SecurityToken;
                if (t != null && (expectedSigner == null || t.Certificate.Thumbprint == expectedSigner.Certificate.Thumbprint)) return t;
            }
            if (req.SignatureOptions == SignatureOptions.IncludeNone) return null;
            throw new System.Security.Cryptography.CryptographicException("The message is not signed by the expected certificate.");
        }

        private static bool IsFault(SoapEnvelope envelope)
        {
            return envelope.Fault != null;
        }

        private sealed class ClientOutputFilter : SendSecurityFilter
        {
            private readonly MutualCertificate10Assertion a;
            public ClientOutputFilter(MutualCertificate10Assertion a) : base(string.Empty, true) { this.a = a; }
            public override void SecureMessage(SoapEnvelope envelope, Security.Security security)
            {
                Secure(envelope, a.Protection.Request, Token(a.ClientX509TokenProvider, "client"), Token(a.ServiceX509TokenProvider, "service"),
                    a.MessageProtectionOrder, a.TtlInSeconds, security, false);
            }
        }

        private sealed class ClientInputFilter : ReceiveSecurityFilter
        {
            private readonly MutualCertificate10Assertion a;
            public ClientInputFilter(MutualCertificate10Assertion a) : base(string.Empty, true) { this.a = a; }
            public override IEnumerable<SecurityToken> GetDecryptionTokens() { return new SecurityToken[] { Token(a.ClientX509TokenProvider, "client") }; }
            public override void ValidateMessageSecurity(SoapEnvelope envelope, Security.Security security)
            {
                Check(security, IsFault(envelope) ? a.Protection.Fault : a.Protection.Response, Token(a.ServiceX509TokenProvider, "service"));
            }
        }

        private sealed class ServiceInputFilter : ReceiveSecurityFilter
        {
            private readonly MutualCertificate10Assertion a;
            public ServiceInputFilter(MutualCertificate10Assertion a) : base(string.Empty, false) { this.a = a; }
            public override IEnumerable<SecurityToken> GetDecryptionTokens()
            {
                return a.ServiceX509TokenProvider != null ? new SecurityToken[] { a.ServiceX509TokenProvider.GetToken() } : new SecurityToken[0];
            }
            public override void ValidateMessageSecurity(SoapEnvelope envelope, Security.Security security)
            {
                envelope.Context.OperationState[RequestSigner] = Check(security, a.Protection.Request, null);
            }
        }

        private sealed class ServiceOutputFilter : SendSecurityFilter
        {
            private readonly MutualCertificate10Assertion a;
            public ServiceOutputFilter(MutualCertificate10Assertion a) : base(string.Empty, false) { this.a = a; }
            public override void SecureMessage(SoapEnvelope envelope, Security.Security security)
            {
                Secure(envelope, IsFault(envelope) ? a.Protection.Fault : a.Protection.Response, Token(a.ServiceX509TokenProvider, "service"),
                    envelope.Context.OperationState[RequestSigner] as X509SecurityToken, a.MessageProtectionOrder, a.TtlInSeconds, security, true);
            }
        }
    }
}
