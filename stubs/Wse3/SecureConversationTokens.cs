// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens, .Security, .Messaging): the WS-SecureConversation token (wsc:SecurityContextToken),
// the base of managers of issued tokens, the client that asks a token issuer (WS-Trust RST/RSTR over SOAP on HTTP) for one or cancels it,
// and the secured XML the SecurityContextTokenManager keeps a token's state in (System.Security.Cryptography.Xml, DPAPI's ProtectedData).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    internal static class SecureConversationConstants
    {
        public const string Prefix = "wsc", XmlNamespace = "http://schemas.xmlsoap.org/ws/2005/02/sc", IdNodeName = "Id";
        public const string TokenInfoNodeId = "SecurityTokenInfo-", EncryptedDataId = "EncryptedData-";
    }

    internal static class WSUtility { public const string Prefix = "wsu", XmlNamespace = WsSecurity.Wsu; }

    internal static class WSTrust
    {
        public const string NamespaceURI = "http://schemas.xmlsoap.org/ws/2005/02/trust";
        public const string Issue = NamespaceURI + "/Issue", Cancel = NamespaceURI + "/Cancel";
    }

    internal static class SoapSecurityConstants { public const string SecurityContextToken = SecureConversationConstants.XmlNamespace + "/sct"; }

    /// <summary>The SecurityContextTokenManager's own codec for the state of a token it issued and keeps in no store: protected with DPAPI
    /// for the service's user, so that only the service reads it back and a change is refused.</summary>
    internal sealed class TokenInfoCodec
    {
        public byte[] Encode(byte[] raw) { return ProtectedData.Protect(raw, null, DataProtectionScope.CurrentUser); }
        public byte[] Decode(byte[] encoded)
        {
            try { return ProtectedData.Unprotect(encoded, null, DataProtectionScope.CurrentUser); }
            catch (CryptographicException e) { throw new SecurityFormatException(SecurityFormatException.InvalidSecurityContextToken, e); }
        }
    }

    /// <summary>An xenc:EncryptedData of an element's content, under a token's key (an X.509 token wraps a new AES key in an EncryptedKey).</summary>
    public partial class EncryptedData
    {
        private readonly EncryptedKey encryptedKey;
        private readonly XmlElement element;
        private readonly byte[] key;

        public EncryptedData(SecurityToken token)
        {
            if (token == null) throw new ArgumentNullException("token");
            this.token = token;
            key = WsSecurity.KeyOf(token);
            if (key != null) return;
            using (Aes aes = Aes.Create()) { aes.KeySize = 256; key = aes.Key; }
            encryptedKey = new EncryptedKey(token, key);
        }
        public EncryptedData(XmlElement element) : this(element, null) { }
        public EncryptedData(XmlElement element, EncryptedKey encryptedKey)
        {
            if (element == null) throw new ArgumentNullException("element");
            this.element = element;
            this.encryptedKey = encryptedKey;
            target = element.ParentNode as XmlElement;
        }

        public System.Security.Cryptography.Xml.KeyInfo KeyInfo { get; set; }
        public EncryptedKey EncryptedKey { get { return encryptedKey; } }

        /// <summary>The EncryptedData (of the given Id) of the element's content; the key goes in the EncryptedKey, else in KeyInfo.</summary>
        public XmlElement GetXml(XmlDocument document, XmlElement target, string id)
        {
            if (target == null) throw new ArgumentNullException("target");
            System.Security.Cryptography.Xml.EncryptedData d = new System.Security.Cryptography.Xml.EncryptedData();
            d.Id = id;
            d.Type = EncryptedXml.XmlEncElementContentUrl;
            d.EncryptionMethod = new System.Security.Cryptography.Xml.EncryptionMethod(key.Length == 16 ? EncryptedXml.XmlEncAES128Url : key.Length == 24 ? EncryptedXml.XmlEncAES192Url : EncryptedXml.XmlEncAES256Url);
            System.Security.Cryptography.Xml.KeyInfo keyInfo = KeyInfo ?? token.UnattachedReference;
            if (encryptedKey != null) encryptedKey.KeyInfo = keyInfo; else d.KeyInfo = keyInfo;
            using (Aes aes = Aes.Create()) { aes.Key = key; d.CipherData.CipherValue = new EncryptedXml().EncryptData(target, aes, true); }
            return (XmlElement)document.ImportNode(d.GetXml(), true);
        }

        /// <summary>Puts the decrypted content in the place of the EncryptedData, in TargetElement; the key from the EncryptedKey, else from
        /// the token KeyInfo names.</summary>
        public void Decrypt()
        {
            System.Security.Cryptography.Xml.EncryptedData d = new System.Security.Cryptography.Xml.EncryptedData();
            d.LoadXml(element);
            byte[] k = encryptedKey != null ? encryptedKey.KeyBytes : null;
            if (k == null)
            {
                SecurityToken owner = d.KeyInfo == null ? null : SecurityTokenManager.GetTokenFromKeyInfo(d.KeyInfo, SoapContext.Current);
                k = owner == null ? null : WsSecurity.KeyOf(owner);
            }
            if (k == null) throw new SecurityFault(SecurityFault.SecurityTokenUnavailableMessage, SecurityFault.SecurityTokenUnavailableCode);
            using (Aes aes = Aes.Create()) { aes.Key = k; EncryptedXml x = new EncryptedXml(); x.ReplaceData(element, x.DecryptData(d, aes)); }
        }
    }
}

namespace Microsoft.Web.Services3.Security.Xml
{
    /// <summary>The namespace of the XML Encryption schema.</summary>
    internal static class XsdNames { public const string NamespaceURI = EncryptedXml.XmlEncNamespaceUrl; }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>The base of the managers of tokens a token issuer gives: they ask the issuer, cache, load and check the tokens.</summary>
    public abstract class IssuedTokenManager : SecurityTokenManager, ISecurityTokenManager
    {
        private int cacheLimit = 2048;
        protected IssuedTokenManager() { }
        /// <summary>Reads the configuration's &lt;cacheLimit value="n"/&gt;.</summary>
        protected IssuedTokenManager(XmlNodeList configData)
        {
            if (configData == null) return;
            foreach (XmlNode n in configData)
                if (n.LocalName == "cacheLimit" && ((XmlElement)n).HasAttribute("value")) cacheLimit = XmlConvert.ToInt32(((XmlElement)n).GetAttribute("value"));
        }
        /// <summary>How many tokens the cache keeps.</summary>
        protected int CacheLimit { get { return cacheLimit; } }
        public string DefaultKeyAlgorithm { get; set; }
        public abstract string TokenType { get; }
        public abstract SecurityToken LoadTokenFromXml(XmlElement element);
        public abstract SecurityToken LoadTokenFromKeyInfo(System.Security.Cryptography.Xml.KeyInfo keyInfo);
        public abstract void VerifyToken(SecurityToken token);
        public abstract void CacheSecurityToken(SecurityToken token);
        public abstract void RemoveSecurityTokenFromCache(SecurityToken token);
        public abstract void CancelTokenFromIssuer(IssuedToken cancelTarget);
        public abstract IssuedToken RequestTokenFromIssuer(EndpointReference tokenIssuer, string tokenType, AppliesTo appliesTo, Policy policy,
            SoapProtocolVersion soapVersion, StateManager messageState, StateManager operationState, StateManager sessionState);
    }

    /// <summary>A wsc:SecurityContextToken: the identifier of a security context and the key shared in it.</summary>
    public class SecurityContextToken : IssuedToken
    {
        private readonly string identifier;
        private readonly XmlElement element;

        public SecurityContextToken(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            if (element.LocalName != "SecurityContextToken" || element.NamespaceURI != SecureConversationConstants.XmlNamespace)
                throw new SecurityFormatException(SecurityFormatException.InvalidSecurityContextToken);
            this.element = element;
            string id = element.GetAttribute(SecureConversationConstants.IdNodeName, WSUtility.XmlNamespace);
            if (id.Length > 0) Id = id;
            XmlNode i = element.SelectSingleNode("*[local-name()='Identifier' and namespace-uri()='" + SecureConversationConstants.XmlNamespace + "']");
            if (i != null) identifier = i.InnerText.Trim();
        }

        public override string TokenType { get { return SoapSecurityConstants.SecurityContextToken; } }
        public string Identifier { get { return identifier; } }
        public EndpointReference TokenIssuer { get; set; }
        public AppliesTo AppliesTo { get; set; }
        public LifeTime LifeTime { get; set; }
        public SecurityToken BaseToken { get; set; }
        /// <summary>The service's token its state is encrypted for.</summary>
        public SecurityToken ServiceToken { get; set; }
        public override bool IsCurrent { get { return LifeTime == null || (LifeTime.Created <= DateTime.UtcNow && DateTime.UtcNow < LifeTime.Expires); } }

        public override XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement(SecureConversationConstants.Prefix, "SecurityContextToken", SecureConversationConstants.XmlNamespace);
            XmlAttribute id = document.CreateAttribute(WSUtility.Prefix, SecureConversationConstants.IdNodeName, WSUtility.XmlNamespace);
            id.Value = Id;
            e.Attributes.Append(id);
            e.AppendChild(document.CreateElement(SecureConversationConstants.Prefix, "Identifier", SecureConversationConstants.XmlNamespace)).InnerText = identifier;
            return e;
        }

        /// <summary>Checks the enveloped ds:Signature the token's XML carries with the token's key; a token without one is refused.</summary>
        public void ValidateSignature()
        {
            XmlElement signature = element.SelectSingleNode("*[local-name()='Signature' and namespace-uri()='" + XmlSignature.NamespaceURI + "']") as XmlElement;
            if (signature == null) throw new SecurityFault(LocalizedStrings.GetString("SecurityContextTokenDataNotSigned"), SecurityFault.FailedCheckCode);
            if (KeyBytes == null) throw new SecurityFault(SecurityFault.SecurityTokenUnavailableMessage, SecurityFault.SecurityTokenUnavailableCode);
            XmlDocument d = new XmlDocument { PreserveWhitespace = true };
            d.AppendChild(d.ImportNode(element, true));
            SignedXml signed = new SignedXml(d);
            signed.LoadXml((XmlElement)d.DocumentElement.SelectSingleNode("*[local-name()='Signature']"));
            using (HMACSHA1 mac = new HMACSHA1(KeyBytes))
                if (!signed.CheckSignature(mac)) throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
        }
    }

    /// <summary>A token cache of a fixed size that drops the least recently used token.</summary>
    public class MRUSecurityTokenCache : ISecurityTokenCache
    {
        private readonly int limit;
        private readonly LinkedList<KeyValuePair<string, SecurityToken>> order = new LinkedList<KeyValuePair<string, SecurityToken>>();
        private readonly Dictionary<string, LinkedListNode<KeyValuePair<string, SecurityToken>>> index = new Dictionary<string, LinkedListNode<KeyValuePair<string, SecurityToken>>>();

        public MRUSecurityTokenCache(int limit) { if (limit < 1) throw new ArgumentOutOfRangeException("limit"); this.limit = limit; }
        public event EventHandler Changed;
        public bool IsSynchronized { get { return true; } }
        public object SyncRoot { get { return order; } }

        public SecurityToken this[string identifier]
        {
            get
            {
                lock (order)
                {
                    LinkedListNode<KeyValuePair<string, SecurityToken>> n;
                    if (identifier == null || !index.TryGetValue(identifier, out n)) return null;
                    order.Remove(n); order.AddFirst(n);
                    return n.Value.Value;
                }
            }
        }

        public void Add(string identifier, SecurityToken token)
        {
            if (identifier == null) throw new ArgumentNullException("identifier");
            lock (order)
            {
                RemoveNode(identifier);
                index[identifier] = order.AddFirst(new KeyValuePair<string, SecurityToken>(identifier, token));
                while (order.Count > limit) RemoveNode(order.Last.Value.Key);
            }
            OnChanged();
        }

        public void Clear() { lock (order) { order.Clear(); index.Clear(); } OnChanged(); }
        public bool Contains(string identifier) { lock (order) return identifier != null && index.ContainsKey(identifier); }
        public void Remove(string identifier) { bool removed; lock (order) removed = identifier != null && RemoveNode(identifier); if (removed) OnChanged(); }
        public IEnumerator GetEnumerator() { lock (order) { List<SecurityToken> l = new List<SecurityToken>(); foreach (KeyValuePair<string, SecurityToken> p in order) l.Add(p.Value); return l.GetEnumerator(); } }

        private bool RemoveNode(string identifier)
        {
            LinkedListNode<KeyValuePair<string, SecurityToken>> n;
            if (!index.TryGetValue(identifier, out n)) return false;
            order.Remove(n); index.Remove(identifier);
            return true;
        }

        private void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }
    }

    /// <summary>Asks a token issuer for a SecurityContextToken and cancels one (WS-Trust RST/RSTR), through the pipeline of the policy set.</summary>
    public class SecurityContextTokenServiceClient
    {
        private readonly EndpointReference issuer;
        private readonly SoapHttpOutputChannel channel;
        private readonly SoapContext requestSoapContext = new SoapEnvelope().Context;
        private Pipeline pipeline = new Pipeline(null, null);

        public SecurityContextTokenServiceClient(EndpointReference issuer)
        {
            if (issuer == null) throw new ArgumentNullException("issuer");
            this.issuer = issuer;
            channel = new SoapHttpOutputChannel(issuer);
        }

        public SoapProtocolVersion SoapVersion { get; set; }
        public SoapOutputChannel Channel { get { return channel; } }
        public SoapContext RequestSoapContext { get { return requestSoapContext; } }
        public void SetPolicy(Policy policy) { if (policy == null) throw new ArgumentNullException("policy"); pipeline = policy.CreateClientPipeline(new PipelineCreationContext(GetType())); }

        /// <summary>The token of the RSTR: its RequestedSecurityToken, its key (a wst:BinarySecret or an xenc:EncryptedKey) and lifetime.</summary>
        public SecurityContextToken IssueSecurityContextToken(AppliesTo appliesTo)
        {
            XmlDocument d = new XmlDocument();
            XmlElement rst = Request(d, WSTrust.Issue);
            if (appliesTo != null) rst.AppendChild(appliesTo.GetXml(d));
            XmlElement rstr = Call(WSTrust.NamespaceURI + "/RST/SCT", rst);
            XmlElement token = Child(Child(rstr, WSTrust.NamespaceURI, "RequestedSecurityToken"), SecureConversationConstants.XmlNamespace, "SecurityContextToken");
            XmlElement proof = Child(rstr, WSTrust.NamespaceURI, "RequestedProofToken");
            XmlElement secret = Child(proof, WSTrust.NamespaceURI, "BinarySecret"), wrapped = Child(proof, EncryptedXml.XmlEncNamespaceUrl, "EncryptedKey");
            if (token == null || (secret == null && wrapped == null)) throw new TrustFormatException("The issuer's response holds no SecurityContextToken with its key.");
            SecurityContextToken sct = new SecurityContextToken((XmlElement)new XmlDocument().ImportNode(token, true));
            sct.KeyBytes = secret != null ? Convert.FromBase64String(secret.InnerText.Trim()) : new EncryptedKey(wrapped).KeyBytes;
            XmlElement lifetime = Child(rstr, WSTrust.NamespaceURI, "Lifetime");
            if (lifetime != null) sct.LifeTime = new LifeTime(lifetime);
            sct.TokenIssuer = issuer;
            sct.AppliesTo = appliesTo;
            return sct;
        }

        /// <summary>Cancels the token at the issuer (the request names it as wst:CancelTarget); the issuer answers wst:RequestedTokenCancelled.</summary>
        public void CancelSecurityContextToken(SecurityContextToken token)
        {
            if (token == null) throw new ArgumentNullException("token");
            XmlDocument d = new XmlDocument();
            XmlElement rst = Request(d, WSTrust.Cancel);
            XmlElement reference = (XmlElement)rst.AppendChild(d.CreateElement("wst", "CancelTarget", WSTrust.NamespaceURI))
                .AppendChild(d.CreateElement("wsse", "SecurityTokenReference", WsSecurity.Wsse)).AppendChild(d.CreateElement("wsse", "Reference", WsSecurity.Wsse));
            reference.SetAttribute("URI", token.Identifier);
            reference.SetAttribute("ValueType", SoapSecurityConstants.SecurityContextToken);
            requestSoapContext.OperationState.Set<SecurityContextToken>(token);
            if (Child(Call(WSTrust.NamespaceURI + "/RST/SCT/Cancel", rst), WSTrust.NamespaceURI, "RequestedTokenCancelled") == null)
                throw new TrustFormatException("The issuer did not answer that the token is cancelled.");
        }

        private static XmlElement Request(XmlDocument d, string requestType)
        {
            XmlElement rst = d.CreateElement("wst", "RequestSecurityToken", WSTrust.NamespaceURI);
            rst.AppendChild(d.CreateElement("wst", "TokenType", WSTrust.NamespaceURI)).InnerText = SoapSecurityConstants.SecurityContextToken;
            rst.AppendChild(d.CreateElement("wst", "RequestType", WSTrust.NamespaceURI)).InnerText = requestType;
            return rst;
        }

        private static XmlElement Child(XmlElement parent, string ns, string name)
        {
            if (parent == null) return null;
            foreach (XmlNode n in parent.ChildNodes) if (n is XmlElement && n.LocalName == name && n.NamespaceURI == ns) return (XmlElement)n;
            return null;
        }

        /// <summary>Sends the body with the action through the output filters, and gives the body of the answer after the input filters.</summary>
        private XmlElement Call(string action, XmlElement content)
        {
            SoapEnvelope request = new SoapEnvelope(SoapVersion);
            request.Envelope.AppendChild(request.CreateBody()).AppendChild(request.ImportNode(content, true));
            SoapContext context = request.Context;
            context.MessageState = requestSoapContext.MessageState;
            context.OperationState = requestSoapContext.OperationState;
            context.SessionState = requestSoapContext.SessionState;
            context.Channel = channel;
            context.Addressing.Action = new Addressing.Action(action);
            context.Addressing.To = issuer.TransportAddress;
            context.Addressing.SetMessageID(new MessageID());
            pipeline.ProcessOutputMessage(request);
            SoapEnvelope response = channel.RequestResponse(request);
            response.Context.Addressing.Load(response);
            response.Context.IsRequest = false;
            response.Context.OperationState = requestSoapContext.OperationState;
            response.Context.SessionState = requestSoapContext.SessionState;
            XmlElement fault = Child(response.Body, response.Envelope.NamespaceURI, "Fault");
            if (fault == null) pipeline.ProcessInputMessage(response);
            XmlElement body = response.Body;
            fault = Child(body, response.Envelope.NamespaceURI, "Fault");
            if (fault != null) throw new SoapException(fault.InnerText.Trim(), SoapException.ServerFaultCode);
            foreach (XmlNode n in body.ChildNodes) if (n is XmlElement) return (XmlElement)n;
            throw new TrustFormatException("The issuer's response has an empty body.");
        }
    }
}

namespace Microsoft.Web.Services3.Messaging
{
    /// <summary>How messages go out over HTTP: the credentials, proxy, client certificates and timeout of the requests.</summary>
    public class SoapHttpChannelOptions
    {
        private ICredentials credentials;
        private IWebProxy proxy;
        private X509CertificateCollection certificates = new X509CertificateCollection();
        private int timeout = 100000;

        public void ImportFrom(SoapHttpChannelOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");
            credentials = options.credentials; proxy = options.proxy; timeout = options.timeout;
            certificates = new X509CertificateCollection(options.certificates);
        }

        public void ImportFrom(HttpWebRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            credentials = request.Credentials; proxy = request.Proxy; timeout = request.Timeout;
            certificates = new X509CertificateCollection(request.ClientCertificates);
        }

        internal void ApplyTo(HttpWebRequest request)
        {
            if (credentials != null) request.Credentials = credentials;
            if (proxy != null) request.Proxy = proxy;
            request.Timeout = timeout;
            request.ClientCertificates.AddRange(certificates);
        }
    }

    /// <summary>Sends SoapEnvelopes with HTTP POST to the endpoint's address.</summary>
    public class SoapHttpOutputChannel : SoapOutputChannel
    {
        private readonly SoapHttpChannelOptions options = new SoapHttpChannelOptions();
        public SoapHttpOutputChannel(EndpointReference endpoint) : base(endpoint) { }
        public SoapHttpChannelOptions Options { get { return options; } }
        /// <summary>An HTTP channel holds no connection of its own, so it is never closed.</summary>
        public override bool IsClosed { get { return false; } }
        public override void Send(SoapEnvelope message) { Post(message, false).Close(); }

        /// <summary>Posts the message and reads the answer (a SOAP fault comes with an HTTP error status).</summary>
        internal SoapEnvelope RequestResponse(SoapEnvelope message)
        {
            using (WebResponse r = Post(message, true))
            {
                SoapEnvelope response = new SoapEnvelope();
                using (Stream s = r.GetResponseStream()) response.Load(s);
                return response;
            }
        }

        private WebResponse Post(SoapEnvelope message, bool faultAnswered)
        {
            if (message == null) throw new ArgumentNullException("message");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RemoteEndpoint.TransportAddress);
            request.Method = "POST";
            options.ApplyTo(request);
            request.ContentType = CharsetNames.CheckContentTypeCharset(message.CurrentSoap.ContentType, System.Text.Encoding.UTF8);
            if (message.Context.Addressing.Action != null) request.Headers["SOAPAction"] = "\"" + message.Context.Addressing.Action.Value + "\"";
            using (Stream s = request.GetRequestStream()) message.Save(s);
            try { return request.GetResponse(); }
            catch (WebException e) when (faultAnswered && e.Response != null) { return e.Response; }
        }
    }
}
