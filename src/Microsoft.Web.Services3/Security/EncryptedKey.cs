namespace Microsoft.Web.Services3.Security
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Security.Principal;
    using System.Web;
    using System.Xml;

    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Xml;
    using Microsoft.Web.Services3.Security.Cryptography;
    using Microsoft.Web.Services3.Security.Tokens;
    using Microsoft.Web.Services3.Configuration;
    using Microsoft.Web.Services3.Messaging;

    using CipherData = global::CipherData;

    /// <summary>
    /// Enable EncryptedKeys to be included in a message.
    /// </summary>
    /// <remarks>
    /// 
    /// An EncryptedKey is used to securely transmit a key from the
    /// sender to the receiver. An EncryptedKey requires a
    /// SecurityToken that is used for the encryption of the key.
    /// 
    /// A sender and a receiver need to have a shared or symmetric key
    /// to negotiate a secure conversation. Authentication technologies
    /// such as Kerberos are an example of a such an infrastructure to
    /// negotiate the key used to authenticate a user. In XML
    /// encryption, EncryptedKey can be used to define the used key.
    /// 
    /// </remarks>
    /// <example>
    /// 

    /// <b>Creating an EncryptedKey in a SOAP envelope</b>
    /// <code escaped="true">
    /// <Header xmlns="http://schemas.xmlsoap.org/soap/envelope/">
    ///     <Security xmlns="http://schemas.xmlsoap.org/ws/2002/xx/secext">
    ///         <EncryptedKey xmlns="http://www.w3.org/2001/04/xmlenc#">
    ///             <EncryptionMethod Algorithm="http://www.w3.org/2001/04/xmlenc#rsa-1_5" />
    ///             <KeyInfo xmlns="http://www.w3.org/2000/09/xmldsig#">
    ///                 <SecurityTokenReference xmlns="http://schemas.xmlsoap.org/ws/2002/xx/secext">
    ///                     <KeyIdentifier ValueType="wsse:X509v3">
    ///                         MIIErjCCBFegAwIBAgIKGCOYhgAAAAAABzAJBgUrDgMCGgUAMFkxCzAJBgNVBAYTAlpBMSUwIwYDVQQKExxUaGF3dGUgQ29uc3VsdGluZyAoUHR5KSBMdGQuMR0wGwYDVQQDExRUaGF3dGUgUHJlbWl1bSBTZ
    ///                     XJ2ZXIgQ0EwHhcNMDAwNjIwMDAwMDAwWhcNMDEwNjIwMDAwMDAwWjCBszELMAkGA1UEBhMCWkExFTATBgNVBAgTDFdlc3Rlcm4gQ2FwZTEUMBIGA1UEBxMLRHVyYmFudmlsbGUxETAPBgNVBAoUCFRoYX
    ///                     d0ZSBDQzEZMBcGA1UECxQQVGVzdCBDZXJ0aWZpY2F0ZTEcMBoGA1UEAxQTd3d3LnRoYXd0ZS5jb20vU1NMMRwwGgYDVQQpFBNXZWIgU2VydmVyIFRlc3QgQ2VydDCBnzANBgkqhkiG9w0BAQEFAAOBjQAw
    ///                     gYkCgYEA51UFdarkiDgCx3bFJczsdbEZRR1l3seJZ8tsowV6houOob1N8YDtA/MWBoIHlGTip3qgvhh8A4Fs55V417Tv/0kLh2/JOEDlZgW/Y/84kXZRKQb2tqdO6PS7Od2hpOKoQnQ2n7QliQbHzpT6gI2e
    ///                     qHklZW/DCQess69uUt4byH0CAwEAAaOCAm4wggJqMDAGCSsGAQQBgjcVBwQjMCEGGSsGAQQBgjcUAgIEFB4SAEUARgBTAC4AUABlAHIAcwBvAG4AMA4GA1UdDwEB/wQEAwIDuDBTBgNVHSUETDBKBggrBgEFBQcD
    ///                     AQYIKwYBBQUHAwIGCCsGAQUFBwMIBggrBgEFBQcDBAYKKwYBBAGCNwoDAQYKKwYBBAGCNwoDBAYKKwYBBAGCNwoDCTASBgkrBgEEAYI3FQEEBQIDAQADMDIGCSsGAQQBgjcVCgQlMCMwDAYKKwYBBAGCNwoD
    ///                     AQwGCSsGAQQBgjcVCgYwCQYFKw4DAhoFAAN9AQIwUwYJKoZIhvcNAQkPBEYwRDAOBggqhkiG9w0DAgICAIAwDgYIKoZIhvcNAwQCAgCAMAcGBSsOAwIHMAoGCCqGSIb3DQMHMBMGA1UdJQQMMAoGCCsGAQUF
    ///                     BwMBME8GCSsGAQQBgjcVBwRCMEAGGCsGAQQBgjcVCIW5eoTZ5gmF1ZEphaLyP4XpwQFmgevyZIaz/jACAWQCARIwGwYJKwYBBAGCNxUKBA4wDDAKBggrBgEFBQcDATA2BgNVHREELzAtoBUGCisGAQQBgjcU
    ///                     AgOgBwwFc3FsMTCCAS0wggEPMLatAhgPMTUwNTEyMjkwODE0MDA0OVowDQYJKoZIhvcNAQEFBQAwWTELMAkGA1UEBhMCWkExJTAjBgNVBAoTHFRoYXd0ZSBDb25zdWx0aW5nIChQdHkpIEx0ZC4xHTAbBgNV
    ///                     BAMTFFRoYXd0ZSBQcmVtaXVtIFNlcnZlciBDQaB2MHQwUAYDVR0jBEkwR4AUXF7a4I7KHig55iWQ8JsLU6rIamihOaQ3MDUxCzAJBgNVBAYTAlpBMSUwIwYDVQQKExxUaGF3dGUgQ29uc3VsdGluZyAo
    ///                     UHR5KSBMdGQuMA4GA1UdDwEB/wQEAwIFoDAeBgkrBgEEAYI3FQEEEQIFADANBgkqhkiG9w0BAQUFAAOBgQBrrdQZoE4nbsD0rF1K0/84IAecOq/bzxwUd3q/I3ItUO8KVkD7c+YjgGm/8+ZB1qqAkvwm
    ///                     wc0O91qIRdplheuVA/gaQ/7UqPS3mrgafdsMlxG5r3TR8GBfYl0AECZLM2vRIjaFi9Py73thcar8GwZ8/ZCdK1du5ZoqSms4wDPRMw==
    ///                     </KeyIdentifier>
    ///                 </SecurityTokenReference>
    ///             </KeyInfo>
    ///             <CipherData xmlns="http://www.w3.org/2001/04/xmlenc#">
    ///                 <CipherValue>IuQzK0NsEhxwfXfSB8geo4vo4Z4SR8ADIha/FnKZ4z482Cqtrg2tNwEi/EfNjpjJu+C2wOLJOCzsCThV7jW98JUcfpkdBVUnbM9qzvTHL8O6ArdK/TAk+Vk//cWGa6QQIJ3h9lnkimBx2kJ9h3rNr2UOg7FVS
    ///                     G0hEDoSePUTmlg=</CipherValue>
    ///             </CipherData>
    ///         </EncryptedKey>
    ///     </Security>
    /// </Header>
    /// </code>
    /// 
    /// <b>Usage of EncryptedKey in C#</b>
    /// 
    /// <code>
    /// SecurityToken token = ...;
    /// EncryptedKey key = new EncryptedKey(token, new byte[]{0x3A, 0x5F, 0xC0});
    /// 
    /// key.Encrypt();
    /// 
    /// byte[] ciper = key.KeyCipher;
    /// 
    /// // Use ciper in <code>EncryptedKey</code>
    /// 
    /// </code>
    /// 
    /// <b>Decrypting an EncryptedKey in C#</b>
    /// 
    /// <code>
    /// EncryptedKey key = ...;
    /// key.Decrypt();
    /// 
    /// byte[] value = key.KeyBytes
    /// </code>
    /// 
    /// </example>    
    public class EncryptedKey : IXmlElement
    {
#region Variables
        private SecurityToken   token;          
        private EncryptionMethod method;        
        private KeyInfo         keyInfo;        
        private byte[]          cipherBytes;    
        private byte[]          keyBytes;       
        private Security        owner;
        private ReferenceList   referencedIdList = new ReferenceList();
        private string          carriedKeyName;
        private string          id;
#endregion Variables

        /// <summary>
        /// Creates an <c>EncryptedKey</c> using a <c>SecurityToken</c> and the clear key bytes
        /// </summary>
        /// <param name="token">The security token to use for encryption.</param>
        /// <param name="keyData">The raw key data bytes to encrypt.</param>
        public EncryptedKey (SecurityToken token, byte[] keyData) : base()
        {
            if (token == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidSecurityToken));

            if (!token.IsCurrent)
                throw new ArgumentException(string.Format(Resource.GetString(Resources.FailInvalidArgumentTokenCurrent), token.Id));
            
            if (keyData == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentKeyData));

            this.token = token;
            
            if (this.PublicKeyAlgorithm == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidSecurityToken));
            
            if (this.keyBytes == null)
                this.keyBytes = keyData;
        }

        /// <summary>
        /// Creates an <c>EncryptedKey</c> based on the XML and Encrypting token
        /// </summary>
        /// <param name="element">The <c>XmlElement</c> to construct from.</param>
        public EncryptedKey(XmlElement element)
        {
            this.LoadXml(element);
        }

        /// <summary>
        /// Gets or sets the Name of the Key to be carried, in the for of a string.
        /// </summary>
        public string CarriedKeyName
        {
            get { return this.carriedKeyName; }
            set { this.carriedKeyName = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Security"/> that
        /// contains the <see cref="SecurityToken"/> that encrypted this Key.
        /// </summary>
        /// <value>
        /// The container of the <see cref="SecurityToken"/> that was used
        /// to encrypt this key.
        /// </value>
        /// <remarks>
        /// This is the container that holds the token that was used to encrypt
        /// this key.  This property shall be set if there is more than one
        /// <see cref="Security"/> container in the <see cref="SoapContext"/> to 
        /// which this <see cref="Security"/> belongs.
        /// </remarks>
        public Security Container
        {
            get { return this.owner; }
            set { this.owner = value; }
        }
        
        /// <summary>
        /// Decrypts the ciphered key using the
        /// <see cref="Microsoft.Web.Services3.Security.Tokens.SecurityToken"/>.
        /// </summary>
        public void Decrypt()
        {
            if (this.keyBytes == null)
            {
                try
                {
                    keyBytes = KeyAlgorithm.KeyExchangeFormatter.DecryptKey(this.cipherBytes);
                }
                catch (CryptographicException e)
                {
                    X509SecurityToken t = this.token as X509SecurityToken;
                    
                    if (t != null)
                    {
                        string msg = Resource.GetString(Resources.FailKeyInfo2);
                        throw new CryptographicException(string.Format(msg,
                                                                       WindowsIdentity.GetCurrent().Name,
                                                                       t.Certificate.Subject,
                                                                       t.Certificate.Thumbprint), e);
                    }
                    else
                        throw;
                }

                if (this.keyBytes == null || this.keyBytes.Length == 0)
                {
                    throw new SecurityFault(Resource.GetString(Resources.FailInvalidMessage), SecurityFault.InvalidSecurityCode);
                }
            }
        }

        /// <summary>
        /// Gets the algorithm implementation from the <see cref="SecurityToken"/>
        /// </summary>
        /// <value>An <c>KeyAlgorithm</c> instance.</value>
        private KeyAlgorithm KeyAlgorithm
        {
            get { return this.token.Key; }
        }
        
        /// <summary>
        /// Encrypts the <see cref="KeyBytes"/> using the <b>wse:SecurityToken</b> specified.
        /// </summary>
        public void Encrypt()
        {            
            if (this.cipherBytes == null)
            {
                if (this.keyBytes == null)
                    throw new InvalidOperationException(Resource.GetString(Resources.FailInvalidKey));

                if (!token.IsCurrent)
                    throw new InvalidOperationException(string.Format(Resource.GetString(Resources.FailInvalidArgumentTokenCurrent), this.token.Id));

                this.cipherBytes = this.PublicKeyAlgorithm.KeyExchangeFormatter.EncryptKey(this.keyBytes);                                                
            }
        }
    
        /// <summary><para>
        /// Gets the <see cref="EncryptionMethod"/> that was used to encrypt this.KeyBytes to form
        /// this.KeyCipher.
        /// </para></summary>
        /// <value><para>
        /// The current <see cref="KeyExchangeFormatter"/>'s <b>AlgorithmURI</b> property
        /// merged with the <see cref="KeyExchangeFormatter"/> current <b>Parameters</b>.
        /// </para></value>
        public EncryptionMethod EncryptionMethod
        {
            get 
            {
                if (this.method == null)
                {
                    KeyExchangeFormatter xf = this.PublicKeyAlgorithm.KeyExchangeFormatter;
                    this.method = new EncryptionMethod(xf.AlgorithmURI);
                    this.method.Parameters = xf.Parameters;
                }
                return this.method; 
            }
        }

        /// <summary>
        /// Returns the public key of an X.509 token if it's an X.509 token,
        /// else returns KeyAlgorithm
        /// </summary>
        private KeyAlgorithm PublicKeyAlgorithm
        {
            get { return (this.token is X509SecurityToken) ? ((X509SecurityToken)this.token).PublicKey : this.token.Key; }
        }

        /// <summary>
        /// Returns an <c>XmlElement</c> with the serialized <c>EncryptedKey</c> in it.
        /// </summary>
        /// <param name="document">The <see cref="XmlDocument"/> to use when creating new elements.</param>
        /// <returns>An <see cref="XmlElement"/> containing the serialized InnerKey</returns>
        public XmlElement GetXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentDocument));

            XmlElement encryptedKeyElement = document.CreateElement(SoapSecurityNames.EncryptionNamespace,
                                                                    SoapSecurityNames.EncryptedKeyNode, 
                                                                    SoapSecurityNames.EncryptionNamespaceUri);

            if (this.GetKeyIdentifier() != null && this.GetKeyIdentifier().Length > 0)
            {
                XmlAttribute attr = document.CreateAttribute(SoapSecurityNames.WsuIdNode);
                attr.InnerText = this.GetKeyIdentifier();
                encryptedKeyElement.Attributes.Append(attr);
            }

            encryptedKeyElement.AppendChild(this.EncryptionMethod.GetXml(document));
            if (this.keyInfo == null)
            {
                SecurityTokenCollection tokens = null;
                if (this.owner != null) 
                    tokens = this.owner.Tokens;
                else if (SoapContext.Current != null)
                    tokens = SoapContext.Current.Security.Tokens;

                if (tokens != null && tokens.Contains(this.token))
                    this.keyInfo = this.token.AttachedReference;
                else 
                {
                    if (this.token != null)
                    {
                        if (this.token is IMutableSecurityToken)
                            throw new InvalidOperationException(Resource.GetString(Resources.EncryptedKeyIDRequired));
                        else
                            this.keyInfo = this.token.UnattachedReference; 
                    }
                    if (this.keyInfo == null || this.keyInfo.Count == 0)
                        throw new InvalidOperationException(Resource.GetString(Resources.EncryptedKeyReferenceRequired));
                }
            }

            encryptedKeyElement.AppendChild(KeyInfoHelper.GetXmlKeyInfo(document, this.KeyInfo));

            CipherData cipherData = new CipherData();
            cipherData.CipherValue(this.KeyCipher);
            encryptedKeyElement.AppendChild(cipherData.GetXml(document));

            if (this.ReferenceList.Count > 0)
                encryptedKeyElement.AppendChild(this.ReferenceList.GetXml(document));

            if (this.carriedKeyName != null && this.carriedKeyName.Length > 0)
            {
                XmlElement carriedKeyNameElement = document.CreateElement(SoapSecurityNames.EncryptionNamespace,
                                                                          SoapSecurityNames.CarriedKeyName,
                                                                          SoapSecurityNames.EncryptionNamespaceUri);
                carriedKeyNameElement.InnerText = this.carriedKeyName;
                encryptedKeyElement.AppendChild(carriedKeyNameElement);
            }

            return encryptedKeyElement;
        }

        internal string GetKeyIdentifier()
        {
            return this.id;
        }

        internal void SetKeyIdentifier(string id)
        {
            this.id = id;
        }


        /// <summary>
        /// Gets or sets the <see cref="System.Security.Cryptography.Xml.KeyInfo"/>
        /// for this <b>EncryptedKey</b>.
        /// </summary>
        /// <value>
        /// The <see cref="System.Security.Cryptography.Xml.KeyInfo">KeyInfo</see>
        /// entry that is used in the generated SOAP message to find the relevant
        /// token so that the key can be decrypted at the other end.
        /// </value>
        /// <remarks>
        /// <p>
        /// The default is to use the <see cref="SecurityToken.AttachedReference">
        /// SecurityToken.AttachedReference</see>.
        /// </p>
        /// </remarks>
        public KeyInfo KeyInfo
        {
            get { return this.keyInfo; }
            set { this.keyInfo = value; }
        }

        /// <summary>
        /// Loads the <see cref="XmlElement"/> into the containing instance.
        /// </summary>
        /// <param name="element">The element to load from.</param>
        public void LoadXml(XmlElement element)
        {
            if (element == null)
                throw new ArgumentNullException(Resource.GetString(Resources.ArgumentNullNode));
            if (element.LocalName != SoapSecurityNames.EncryptedKeyNode
                || element.NamespaceURI != SoapSecurityNames.EncryptionNamespaceUri)
            {
                throw new ArgumentException(string.Format(Resource.GetString(Resources.WrongXmlElement),
                                                          SoapSecurityNames.EncryptedKeyNode,
                                                          element.LocalName,
                                                          element.NamespaceURI));
            }
            
            this.token = null;
            this.method = null;
            this.cipherBytes = null;
            this.keyBytes = null;
            this.keyInfo = null;
            this.id = null;

            if (element.HasAttribute(SoapSecurityNames.WsuIdNode))
                this.SetKeyIdentifier(element.GetAttribute(SoapSecurityNames.WsuIdNode));

            CipherData cipherData = null;
            
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement)
                {
                    XmlElement child = node as XmlElement;
                    
                    switch (child.NamespaceURI)
                    {
                        case SoapSecurityNames.EncryptionNamespaceUri:
                            
                            switch (child.LocalName)
                            {
                                case SoapSecurityNames.CipherDataNode:
                                    cipherData = new CipherData(child);
                                    break;
                                case SoapSecurityNames.EncryptionMethodNode:
                                    this.method = new EncryptionMethod(child);
                                    break;
                                case SoapSecurityNames.ReferencedListNode:
                                    this.referencedIdList = new ReferenceList(child);
                                    break;
                                case SoapSecurityNames.CarriedKeyName:
                                    this.carriedKeyName = ElementReader.GetInnerText(child, true);                                    
                                    break;
                                default:
                                    break;
                           }
                            break;

                        case SoapSecurityNames.XmlSigNamespaceUri:

                            string localName = child.LocalName;
                            if (( localName ) == SoapSecurityNames.DsigKeyInfoNode)
                                this.keyInfo = KeyInfoHelper.LoadXmlKeyInfo(child);
                                
                            break;

                        default:
                            // do nothing - ignore any extensions etc
                            break;
                    }
                }
            }
            
            if (this.keyInfo == null || this.keyInfo.Count == 0)
                throw new SecurityFault(Resource.GetString(Resources.FailInvalidMessage), SecurityFault.InvalidSecurityCode);
            
            this.token = SecurityTokenManager.GetTokenFromKeyInfo(this.keyInfo);
            
            if (this.token == null)
            {
                throw new SecurityFault(Resource.GetString(Resources.FailFindToken),
                                        SecurityFault.SecurityTokenUnavailableCode,
                                        new Exception(String.Format(Resource.GetString(Resources.NoTokenSecurityKeyInfo),
                                                                    KeyInfoHelper.GetXmlKeyInfo(element.OwnerDocument, this.keyInfo).OuterXml)));
            }

            if (this.KeyAlgorithm == null)
                throw new SecurityFault(Resource.GetString(Resources.FailInvalidMessage), SecurityFault.InvalidSecurityCode);

            KeyExchangeFormatter formatter = this.KeyAlgorithm.KeyExchangeFormatter;

            if (this.method == null || this.method.Algorithm == null || this.method.Algorithm.Length == 0 ||
                !WebServicesConfiguration.SecurityConfiguration.GetCryptographyConfiguration().GetKeyAlgorithms().IsAllowed(this.method.Algorithm))
            {
                throw new SecurityFault(Resource.GetString(Resources.FailEncryptKeyTransform1), SecurityFault.UnsupportedAlgorithmCode);
            }
            else if (this.method.Algorithm != formatter.AlgorithmURI)
            {
                throw new SecurityFault(Resource.GetString(Resources.FailEncryptKeyTransform1), 
                                        SecurityFault.UnsupportedAlgorithmCode,
                                        new Exception(String.Format(Resource.GetString(Resources.FailEncryptKeyTransform2),
                                                                    formatter.AlgorithmURI, 
                                                                    this.method.Algorithm)));
            }
            
            if (this.method.Parameters != null && this.method.Parameters.Length > 0)
                formatter.Parameters = this.method.Parameters;

            if (cipherData == null || cipherData.CipherValue() == null || cipherData.CipherValue() == null )
                throw new SecurityFault(Resource.GetString(Resources.FailInvalidMessage), SecurityFault.InvalidSecurityCode);

            this.cipherBytes = cipherData.CipherValue();
        }
        
        /// <summary>
        /// Gets an instance of <see cref="ReferenceList"/>, used by filters to hold a set
        /// of <see cref="EncryptionReference"/> instances to use in the serialization
        /// of <see cref="EncryptedKey"/> instances.</summary>
        public ReferenceList ReferenceList
        {
            get { return this.referencedIdList; }
        }

        /// <summary>
        /// Gets the <see cref="SecurityToken"/> used to <see cref="Encrypt">encrypt</see>
        /// the secret <see cref="KeyBytes">key bytes</see>.
        /// </summary>
        /// <value>
        /// The <see cref="SecurityToken"/> that is used to
        /// <see cref="Encrypt">encrypt</see> the secret
        /// <see cref="KeyBytes">key bytes</see>.
        /// </value>
        public SecurityToken SecurityToken
        {
            get { return this.token; }
        }
        
        /// <summary>
        /// Gets the unencrypted key bytes that this instance carries in
        /// encrypted form.
        /// </summary>
        public byte[] KeyBytes
        {
            get 
            {
                if (this.keyBytes == null)
                    this.Decrypt();
                return this.keyBytes;
            }
        }
        
        /// <summary>
        /// Gets the encrypted bytes that this instance carries.
        /// </summary>
        public byte[] KeyCipher
        {
            get 
            {
                if (this.cipherBytes == null)
                    this.Encrypt();
                return this.cipherBytes;
            }
        }

    }
}
