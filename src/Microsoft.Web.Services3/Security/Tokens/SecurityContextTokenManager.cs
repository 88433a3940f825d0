using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Web.Services.Protocols;
using System.Configuration;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>
    /// Manages the behavior of security tokens of the SecurityContextToken type.
    /// </summary>
    public partial class SecurityContextTokenManager : IssuedTokenManager
    {
        private ISecurityTokenCache tokenCache;
        private object syncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the SecurityContextTokenManager class.
        /// </summary>
        public SecurityContextTokenManager() { }

        /// <summary>
        /// Initializes a new instance of the SecurityContextTokenManager class from the specified configuration data.
        /// </summary>
        /// <param name="configData">An XmlNodeList representing the configuration data.</param>
        public SecurityContextTokenManager(XmlNodeList configData) : base(configData) { }

        /// <summary>
        /// Adds a security token to the token cache.
        /// </summary>
        /// <param name="token">A SecurityContextToken to add to the token cache.</param>
        public override void CacheSecurityToken(SecurityToken token)
        {
            SecurityContextToken sct = token as SecurityContextToken;

            if (sct != null)
            {
                EnsureCacheEnabled();

                TokenCache.Add(sct.Identifier, sct);
            }
        }

        /// <summary>
        /// Cancels the specified token at its issuer.
        /// </summary>
        /// <param name="cancelTarget">The IssuedToken to cancel.</param>
        public override void CancelTokenFromIssuer(IssuedToken cancelTarget)
        {
            if (cancelTarget == null)
                throw new ArgumentNullException("cancelTarget");

            SecurityContextToken cancelTargetSct = cancelTarget as SecurityContextToken;

            if (cancelTargetSct == null)
                throw new ArgumentException( LocalizedStrings.GetString("IncorrectTokenType"), "cancelTarget");

            EndpointReference tokenIssuer = cancelTargetSct.TokenIssuer;
            if (tokenIssuer == null)
                throw new ArgumentException("The token issuer of the cancel target is not specified.", "cancelTarget");

            SecurityContextTokenServiceClient sctClient = new SecurityContextTokenServiceClient(tokenIssuer);
            //SESSION: These are necessary considering that we're using a static here
            sctClient.SetPolicy(SecureConversationPolicy.GetPolicy());
            sctClient.SoapVersion = cancelTarget.GetSoapVersion();

            SoapContext currentContext = SoapContext.Current;
            AppliesTo appliesTo = cancelTargetSct.AppliesTo;
            if (appliesTo != null && tokenIssuer.Equals(appliesTo) && currentContext != null)
            {
                SoapHttpOutputChannel clientChannel = sctClient.Channel as SoapHttpOutputChannel;
                if (clientChannel != null)
                {
                    SoapHttpOutputChannel currentChannel = currentContext.Channel as SoapHttpOutputChannel;
                    HttpWebRequest currentRequest = currentContext.WebRequest as HttpWebRequest;
                    if (currentChannel != null)
                    {
                        clientChannel.Options.ImportFrom(currentChannel.Options);
                    }
                    else if (currentRequest != null)
                    {
                        clientChannel.Options.ImportFrom(currentRequest);
                    }
                }
            }

            sctClient.CancelSecurityContextToken(cancelTargetSct);

        }

        private byte[] ComputeEncodedTokenInfoDigest(XmlElement tokenInfo)
        {
            byte[] tokenInfoBytes = Encoding.UTF8.GetBytes(tokenInfo.InnerXml);

            return SHA1.Create().ComputeHash(tokenInfoBytes);
        }

        /// <summary>
        /// Encodes the specified SecurityContextToken into an encrypted XML element.
        /// </summary>
        /// <param name="sct">A SecurityContextToken representing the token.</param>
        /// <param name="document">A XmlDocument representing the document defining the SecurityContextToken.</param>
        /// <returns>An XmlElement that contains the encoded SecurityContextToken.</returns>
        public virtual XmlElement EncryptTokenInfo(SecurityContextToken sct, XmlDocument document)
        {
            if (sct == null)
            {
                throw new ArgumentNullException("sct");
            }
            if (sct.KeyBytes == null || sct.KeyBytes.Length == 0)
            {
                throw new ArgumentException(LocalizedStrings.GetString("SecurityContextTokenContainKeybytes"), "sct");
            }

            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            // Create the XML representation of the token.  Could support extensions here.
            XmlElement tokenInfo = GetTokenInfoData(sct, document);
            if (tokenInfo == null)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString("UnexpectedTokenInfoFormat"));
            }

            // Encrypt the data if a service token was not specified
            XmlElement encryptedData = EncodeTokenInfo(sct, document, tokenInfo);
            if (encryptedData == null)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString("NullTokenAfterFormatting"));
            }

            return encryptedData;
        }

        /// <summary>
        /// Transforms a SecurityContextToken into raw XML data. The XML data is not encrypted.
        /// </summary>
        /// <param name="sct">A SecurityContextToken representing the token.</param>
        /// <param name="document">An XmlDocument representing the document defining the SecurityContextToken.</param>
        /// <returns>An XmlElement representing the SecurityContextToken XML data.</returns>
        protected virtual XmlElement GetTokenInfoData(SecurityContextToken sct, XmlDocument document)
        {
            if (sct == null)
            {
                throw new ArgumentNullException("sct");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (sct.BaseToken is KerberosToken)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString("KerberosNotAllowedAsBase"));
            }

            XmlElement tokenInfo = document.CreateElement(SecureConversationConstants.Prefix, "SecurityTokenInfo", SecureConversationConstants.XmlNamespace);

            XmlAttribute tokenIdAttr = document.CreateAttribute(WSUtility.Prefix, SecureConversationConstants.IdNodeName, WSUtility.XmlNamespace);
            // create a unqiue id because multiple token infos are included in the same document, which may yield the same token id
            for (Guid unqiueTIId = Guid.NewGuid();
                 true; 
                 unqiueTIId = Guid.NewGuid())
            {
                tokenIdAttr.InnerText = SecureConversationConstants.TokenInfoNodeId + unqiueTIId.ToString();
                break;
            }

            tokenInfo.Attributes.Append(tokenIdAttr);

            XmlElement key = document.CreateElement(SecureConversationConstants.Prefix, "SecurityContextKey", SecureConversationConstants.XmlNamespace);
            key.InnerText = Convert.ToBase64String(sct.KeyBytes);
            tokenInfo.AppendChild(key);

            tokenInfo.AppendChild(sct.LifeTime.GetXml(document));

            if (sct.BaseToken != null)
                tokenInfo.AppendChild(sct.BaseToken.GetXml(document));

            XmlElement digest = document.CreateElement(SecureConversationConstants.Prefix, "CachedDigest", SecureConversationConstants.XmlNamespace);
            digest.InnerText = Convert.ToBase64String(ComputeEncodedTokenInfoDigest(tokenInfo));
            tokenInfo.AppendChild(digest);

            return tokenInfo;
        }

        /// <summary>
        /// Encodes the specified token information as an XmlElement.
        /// </summary>
        /// <param name="sct">A SecurityContextToken representing the token.</param>
        /// <param name="document">An XmlDocument representing the document defining the token source.</param>
        /// <param name="tokenInfo">The XmlElement containing the SecurityContextToken information.</param>
        /// <returns>An XmlElement contained the encoded token information.</returns>
        protected virtual XmlElement EncodeTokenInfo(SecurityContextToken sct, XmlDocument document, XmlElement tokenInfo)
        {
            #region if service token specified

            if (sct.ServiceToken != null)
            {
                // Encrypt the data with the service token
                XmlElement encodedTokenInfo = document.CreateElement(SecureConversationConstants.Prefix, "SecurityContextTokenInfo", SecureConversationConstants.XmlNamespace);

                EncryptedData ed = new EncryptedData(sct.ServiceToken);
                ed.KeyInfo = sct.ServiceToken.UnattachedReference;
                for (Guid unqiueEncDataId = Guid.NewGuid();
                     true;
                     unqiueEncDataId = Guid.NewGuid())
                {
                    tokenInfo.InnerXml = ed.GetXml(document, tokenInfo, SecureConversationConstants.EncryptedDataId + unqiueEncDataId.ToString()).OuterXml;
                    break;
                }

                if (ed.EncryptedKey != null)
                    encodedTokenInfo.AppendChild(ed.EncryptedKey.GetXml(document));

                encodedTokenInfo.AppendChild(tokenInfo);
                
                return encodedTokenInfo;
            }

            #endregion  // if service token specified

            #region else

            else
            {
                XmlElement encodedTokenInfo = document.CreateElement(SecureConversationConstants.Prefix, "SignedSecurityContextTokenInfo", SecureConversationConstants.XmlNamespace);

                // Encode when Unprotected but signed. Always set the context into the message
                byte[] raw = (new UTF8Encoding()).GetBytes(tokenInfo.OuterXml);

                byte[] content = new TokenInfoCodec().Encode(raw);

                encodedTokenInfo.InnerText = Convert.ToBase64String(content);

                return encodedTokenInfo;
            }
            #endregion  // else but signed
        }

        /// <summary>
        /// Decodes the specified token information from an XmlElement.
        /// </summary>
        /// <param name="encodedTokenInfo">An XmlElement containing the encoded token information.</param>
        /// <returns>An XmlElement representing the decoded token information.</returns>
        protected virtual XmlElement DecodeTokenInfo(XmlElement encodedTokenInfo)
        {
            #region if encrypted
            if (encodedTokenInfo.NamespaceURI == SecureConversationConstants.XmlNamespace && encodedTokenInfo.LocalName == "SecurityContextTokenInfo")
            {
                if (encodedTokenInfo.ChildNodes.Count < 1) throw new SecurityFormatException(LocalizedStrings.GetString("UnexpectedTokenInfoFormat"));

                SoapContext context = SoapContext.Current;
                IssuedTokenCacheHolder originalEventHandlingState = null;

                if (context != null)
                {
                    originalEventHandlingState = context.MessageState.Set<IssuedTokenCacheHolder>(null);
                }

                try
                {
                    EncryptedKey encryptedKey = null;
                    EncryptedData encryptedData;

                    bool hasEncryptedKey = encodedTokenInfo.FirstChild.LocalName == "EncryptedKey" && encodedTokenInfo.FirstChild.NamespaceURI == Microsoft.Web.Services3.Security.Xml.XsdNames.NamespaceURI;
                    XmlNode tokenInfoNode = hasEncryptedKey ? encodedTokenInfo.FirstChild.NextSibling : encodedTokenInfo.FirstChild;

                    if ((tokenInfoNode == null) ||
                        (tokenInfoNode.FirstChild == null))
                        throw new SecurityFormatException(LocalizedStrings.GetString("UnexpectedTokenInfoFormat"));

                    if (hasEncryptedKey)
                    {
                        encryptedKey = new EncryptedKey(encodedTokenInfo.FirstChild as XmlElement);
                        encryptedData = new EncryptedData(tokenInfoNode.FirstChild as XmlElement, encryptedKey);
                    }
                    else
                        encryptedData = new EncryptedData(tokenInfoNode.FirstChild as XmlElement);

                    encryptedData.Decrypt();

                    return encryptedData.TargetElement;
                }
                finally
                {
                    if ((context != null) && (originalEventHandlingState != null))
                        context.MessageState.Set<IssuedTokenCacheHolder>(originalEventHandlingState);
                }
            }
            #endregion  // if encrypted

            #region if signed
            if (encodedTokenInfo.NamespaceURI == SecureConversationConstants.XmlNamespace && encodedTokenInfo.LocalName == "SignedSecurityContextTokenInfo")
            {
                byte[] encodedData = Convert.FromBase64String(encodedTokenInfo.InnerText);
                byte[] rawData = new TokenInfoCodec().Decode(encodedData);

                //return the tokeninfo element
                XmlDocument tokenDocument = new XmlDocument();
                tokenDocument.XmlResolver = null;
                tokenDocument.LoadXml((new UTF8Encoding()).GetString(rawData));
                return tokenDocument.DocumentElement;
            }
            #endregion // if signed

            throw new SecurityFormatException(LocalizedStrings.GetString("UnexpectedTokenInfoFormat"));
        }

        /// <summary>
        /// Decrypts the specified SecurityContextToken.
        /// </summary>
        /// <param name="sct">A SecurityContextToken representing the token.</param>
        /// <param name="encodedData">An XmlElement containing the encoded token data.</param>
        public virtual void DecryptTokenInfo(SecurityContextToken sct, XmlElement encodedData)
        {
            if (sct == null)
            {
                throw new ArgumentNullException("sct");
            }
            if (encodedData == null)
            {
                throw new ArgumentNullException("encodedData");
            }

            XmlElement tokenInfo = DecodeTokenInfo(encodedData);
            if (tokenInfo == null)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString("UnexpectedTokenInfoFormat"));
            }

            LoadTokenInfoData(sct, tokenInfo);
        }

        /// <summary>
        /// Reads token information data from an XmlElement.
        /// </summary>
        /// <param name="sct">A SecurityContextToken representing the token.</param>
        /// <param name="tokenInfo">An XmlElement containing token information data.</param>
        protected virtual void LoadTokenInfoData(SecurityContextToken sct, XmlElement tokenInfo)
        {
            if (tokenInfo == null)
            {
                throw new ArgumentNullException("tokenInfo");
            }

            if (tokenInfo.NamespaceURI != SecureConversationConstants.XmlNamespace || tokenInfo.LocalName != "SecurityTokenInfo")
            {
                throw new ArgumentException(LocalizedStrings.GetFormattedString("ImproperTokenInfoFormat", new object[] { "SecurityTokenInfo", tokenInfo.LocalName, tokenInfo.NamespaceURI }));
            }

            byte[] key = null;
            SecurityToken baseToken = null;
            LifeTime lifeTime = null;
            XmlElement cachedDigest = null;

            // Find the cached digest
            foreach (XmlNode node in tokenInfo.ChildNodes)
            {
                if (node.LocalName == "CachedDigest" && node.NamespaceURI == SecureConversationConstants.XmlNamespace)
                {
                    cachedDigest = node as XmlElement;
                }
            }
            if (cachedDigest == null)
            {
                throw new ArgumentException(LocalizedStrings.GetString("SecurityContextTokenDataNotSigned"));
            }

            // Remove it from the data
            tokenInfo.RemoveChild(cachedDigest);

            // Read the untrusted digest
            byte[] untrustedDigest = Convert.FromBase64String(cachedDigest.InnerText);

            // Compare w/ the data (in case it was changed)
            byte[] trustedDigest = ComputeEncodedTokenInfoDigest(tokenInfo);

            if (!SecurityXmlHelper.BytesEqual(untrustedDigest, trustedDigest))
            {
                throw new ArgumentException(LocalizedStrings.GetString("SecurityContextTokenDataNotSigned"));
            }

            // Iterate over child nodes and process embedded tokens
            foreach (XmlNode node in tokenInfo.ChildNodes)
            {
                if (node is XmlElement)
                {
                    XmlElement element = node as XmlElement;
                    switch (element.NamespaceURI)
                    {
                        case SecureConversationConstants.XmlNamespace:
                            switch (element.LocalName)
                            {
                                case "SecurityContextKey":
                                    if (key != null)
                                    {
                                        throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TooManyElementsInParent", new object[] { "SecurityTokenInfo", "SecurityContextKey" }));
                                    }

                                    if (element.InnerText.Length == 0)
                                    {
                                        throw new SecurityFormatException(LocalizedStrings.GetString("InvalidNewSecurityContextToken"));
                                    }

                                    key = Convert.FromBase64String(element.InnerText);
                                    break;
                                default:
                                    if (baseToken != null)
                                    {
                                        throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TooManyElementsInParent", new object[] { "SecurityTokenInfo", element.LocalName }));
                                    }

                                    baseToken = SecurityTokenManager.GetTokenFromXml(element);
                                    break;
                            }
                            break;
                        case WSTrust.NamespaceURI:
                            switch (element.LocalName)
                            {
                                case "Lifetime":
                                    if (lifeTime != null)
                                    {
                                        throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TooManyElementsInParent", new object[] { "SecurityTokenInfo", "Lifetime" }));
                                    }

                                    lifeTime = new LifeTime(element);
                                    break;
                                default:
                                    if (baseToken != null)
                                    {
                                        throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TooManyElementsInParent", new object[] { "SecurityTokenInfo", element.LocalName }));
                                    }

                                    baseToken = SecurityTokenManager.GetTokenFromXml(element);
                                    break;
                            }
                            break;
                        default:
                            if (baseToken != null)
                            {
                                throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TooManyElementsInParent", new object[] { "SecurityTokenInfo", element.LocalName }));
                            }

                            baseToken = SecurityTokenManager.GetTokenFromXml(element);
                            break;
                    }
                }
            }
            if (key == null)
            {
                throw new SecurityFormatException(LocalizedStrings.GetString("NoKeyFound"));
            }

            if (lifeTime == null)
            {
                throw new SecurityFormatException(LocalizedStrings.GetString("AbsentLifetime"));
            }

            sct.KeyBytes = key;
            sct.LifeTime = lifeTime;
            if (baseToken != null)
            {
                sct.BaseToken = baseToken;
            }
        }

        private void EnsureCacheEnabled()
        {
            if (this.TokenCache == null)
            {
                throw new ConfigurationErrorsException(LocalizedStrings.GetString("CacheRefetch"));
            }
        }

        /// <summary>
        /// Creates a new SecurityToken instance based on the provided type of SecurityContextToken.
        /// </summary>
        /// <param name="element">An XmlElement representing the SecurityContextToken element.</param>
        /// <returns>The initialized SecurityContextToken.</returns>
        public override SecurityToken LoadTokenFromXml(XmlElement element)
        {
            SecurityToken token = null;
            SecurityContextToken sct = new SecurityContextToken(element);

            if (sct.Identifier == null)
            {
                throw new SecurityFormatException(LocalizedStrings.GetFormattedString("TokenHasntEnoughProperties", new object[] { "SecurityContextToken", "Identifier" }));
            }

            EnsureCacheEnabled();

            SecurityContextToken cachedSct = TokenCache[sct.Identifier] as SecurityContextToken;
            if (cachedSct != null)
            {
                cachedSct.Id = sct.Id;
                token = cachedSct;
            }
            else
            {
                token = sct;
            }

            return token;
        }

        /// <summary>
        /// Creates a new SecurityToken instance based on the provided KeyInfo instance.
        /// </summary>
        /// <param name="keyInfo">A KeyInfo instance.</param>
        /// <returns>A default SecurityToken.</returns>
        public override SecurityToken LoadTokenFromKeyInfo(KeyInfo keyInfo)
        {
            if (keyInfo == null)
            {
                throw new ArgumentNullException("keyInfo");
            }

            EnsureCacheEnabled();

            SecurityContextToken token = null;
            foreach (KeyInfoClause kic in keyInfo)
            {
                if (kic is SecurityTokenReference)
                {
                    SecurityTokenReference str = kic as SecurityTokenReference;
                    if (str.Reference != null)
                    {
                        token = TokenCache[str.Reference] as SecurityContextToken;
                    }
                }

                if (token != null)
                {
                    break;
                }
            }

            return token;
        }

        /// <summary>
        /// Requests a token from the specified security token issuer.
        /// </summary>
        /// <param name="tokenIssuer">An EndpointReference referring to the token issuer.</param>
        /// <param name="tokenType">A string that identifies the token type.</param>
        /// <param name="appliesTo">An AppliesTo instance defining the token scope.</param>
        /// <param name="policy">A Policy defining the terms for issuing the token.</param>
        /// <param name="soapVersion">A SoapProtocolVersion that identifies the Soap protocl version.</param>
        /// <param name="messageState">A StateManager instance for message handlers.</param>
        /// <param name="operationState">A StateManager instance for operation handlers.</param>
        /// <param name="sessionState">A StateManager instance for session handlers.</param>
        /// <returns>An IssuedToken instance representing the issued security token.</returns>
        public override IssuedToken RequestTokenFromIssuer(EndpointReference tokenIssuer,
                                                           string tokenType,
                                                           AppliesTo appliesTo,
                                                           Policy policy,
                                                           SoapProtocolVersion soapVersion,
                                                           StateManager messageState,
                                                           StateManager operationState,
                                                           StateManager sessionState)
        {
            if (tokenIssuer == null)
                throw new ArgumentNullException("tokenIssuer");

            if ((tokenType == null) || (tokenType.Length == 0))
                throw new ArgumentNullException("tokenType");

            if (tokenType != SoapSecurityConstants.SecurityContextToken)
                throw new ArgumentException("Only the SecurityContextToken token type is supported.", "tokenType");

            SecurityContextTokenServiceClient stsClient = new SecurityContextTokenServiceClient(tokenIssuer);
            stsClient.SoapVersion = soapVersion;

            stsClient.SetPolicy(policy);
            stsClient.RequestSoapContext.MessageState = new StateManager(messageState);
            stsClient.RequestSoapContext.OperationState = new StateManager(operationState);
            stsClient.RequestSoapContext.SessionState = new StateManager(sessionState);

            SecurityContextToken sct = stsClient.IssueSecurityContextToken(appliesTo);

            // set soap version as the version to be used to piecewise transmit issued security tokens
            sct.SetSoapVersion(soapVersion);
            return sct;
        }

        /// <summary>
        /// Removes a specific security token from the token cache.
        /// </summary>
        /// <param name="token">A SecurityContextToken representing the token to be removed from the cache.</param>
        public override void RemoveSecurityTokenFromCache(SecurityToken token)
        {
            SecurityContextToken sct = token as SecurityContextToken;

            if (sct != null)
            {
                EnsureCacheEnabled();
                TokenCache.Remove(sct.Identifier);
            }
        }

        /// <summary>
        /// Gets the type of the SecurityContextToken.
        /// </summary>
        public override string TokenType
        {
            get { return SoapSecurityConstants.SecurityContextToken; }
        }

        /// <summary>
        /// Gets a ISecurityTokenCache implementation object that contains the supported token types that can be stored in the cache.
        /// </summary>
        protected virtual ISecurityTokenCache TokenCache
        {
            get
            {
                if (tokenCache == null)
                {
                    lock (syncRoot)
                    {
                        if (tokenCache == null)
                        {
                            // Use the MRU implementation provided in this assembly
                            tokenCache = new MRUSecurityTokenCache(CacheLimit);
                        }
                    }
                }

                return tokenCache;
            }
        }

        /// <summary>
        /// Verifies security token signing.
        /// </summary>
        /// <param name="token">A SecurityContextToken representing the token to be validated.</param>
        public override void VerifyToken(SecurityToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }

            SecurityContextToken sct = token as SecurityContextToken;
            if (sct == null)
            {
                throw new ArgumentException(LocalizedStrings.GetString("InvalidTokenType") + typeof(SecurityContextToken).FullName, "token");
            }

            sct.ValidateSignature();
        }

        // FOR CLIENT SIDE USAGE

        #region Client side support
        private sealed partial class SecureConversationPolicy : SecurityPolicyAssertion
        {
            private static Policy trustPolicy;
            private static SecurityPolicyAssertion trustAssertion;

            public static Policy GetPolicy()
            {
                if (trustPolicy == null)
                {
                    trustPolicy = new Policy(new PolicyAssertion[] { GetPolicyAssertion() });
                }

                return trustPolicy;
            }

            public static SecurityPolicyAssertion GetPolicyAssertion()
            {
                if (trustAssertion == null)
                {
                    trustAssertion = new SecureConversationPolicy();
                }

                return trustAssertion;
            }

            public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
            {
                return ClientReceiveFilter.GetReceiveFilter();
            }

            public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
            {
                return ClientSendFilter.GetSendFilter();
            }

            public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
            {
                return null;
            }

            public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
            {
                return null;
            }

            internal sealed partial class ClientSendFilter : SecureConversationClientSendSecurityFilter
            {
                private static SoapFilter instance;

                public static SoapFilter GetSendFilter()
                {
                    if (instance == null)
                    {
                        instance = new ClientSendFilter(GetPolicyAssertion());
                    }

                    return instance;
                }
            }

            internal sealed partial class ClientReceiveFilter : SecureConversationClientReceiveSecurityFilter
            {
                private static SoapFilter instance;

                public static SoapFilter GetReceiveFilter()
                {
                    if (instance == null)
                    {
                        instance = new ClientReceiveFilter(GetPolicyAssertion());
                    }

                    return instance;
                }
            }
        }
        #endregion // Client side support
    }
}
