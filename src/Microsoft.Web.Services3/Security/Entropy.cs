namespace Microsoft.Web.Services3.Security
{
    using System;
    using System.Xml;
    using System.Security;
    using System.Security.Cryptography;
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Xml;
    using Microsoft.Web.Services3.Security;
    using Microsoft.Web.Services3.Security.Tokens;

    /// <summary>
    /// Represents a message's entropy in the SOAP envelope.
    /// </summary>
    public class Entropy : OpenElement
    {
        /// <summary>
        /// Each constructor sets exactly one of these. inner holds the encrypted form and
        /// binarySecret holds the clear form. LoadXml can set both when the element has both
        /// children.
        /// </summary>
        private EncryptedKey        inner;
        private BinarySecret        binarySecret;

        /// <summary>
        /// Creates an instance for the sender to use to create a proof of the client's
        /// entropy. 
        /// </summary>
        /// <param name="sizeInBytes">The size of the client entropy.  
        /// Enough bytes to form a secure entropy randomly.
        /// Must not exceed the 1024 limit</param>
        public Entropy(int sizeInBytes)
        {
            // Accepted sizes are 1 to 1024 bytes. A size of 0 or 1025 throws. Every constructor
            // and LoadXml enforce the same 1024-byte cap.
            if (sizeInBytes <= 0)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentSizeInBytes));
            else if (sizeInBytes > 1024)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentSizeInBytes),
                                                      String.Format(Resource.GetString(Resources.LongLength),
                                                                    sizeInBytes,
                                                                    1024));
            
            // Fresh random bytes are kept only in clear form, and EncryptedKey stays null.
            this.binarySecret = new BinarySecret(SecretGenerator.CreateRandomValue(sizeInBytes));
        }
        
        /// <summary>
        /// Creates an instance for the sender to use to create a proof of the client's entropy. 
        /// </summary>
        /// <param name="sizeInBytes">The size of the client entropy.  Enough bytes to form a secure entropy randomly.
        /// Must not exceed the 1024 limit</param>
        /// <param name="encryptingToken">The token used to encrypt the entropy.</param>
        public Entropy(int sizeInBytes, SecurityToken encryptingToken)
        {
            if (sizeInBytes <= 0)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentSizeInBytes));
            else if (sizeInBytes > 1024)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentSizeInBytes),
                                                      String.Format(Resource.GetString(Resources.LongLength),
                                                                    sizeInBytes,
                                                                    1024));

            // The size is checked first, so a bad size is reported even when the token is also
            // missing.
            if (encryptingToken == null)
                throw new ArgumentNullException(Resource.GetString(Resources.TokenRequired));

            // Only the encrypted form is kept, so the BinarySecret property returns null for this
            // instance.
            this.inner = new EncryptedKey(encryptingToken, SecretGenerator.CreateRandomValue(sizeInBytes));
        }

        /// <summary>
        /// Creates an instance and uses the passed array as the client's entropy
        /// </summary>
        /// <param name="secret">Should be long enough to be cryptographically secure.  Must not exceed the 1024 limit</param>
        public Entropy(byte[] secret)
        {
            // Null and empty arrays both throw ArgumentNullException rather than an out-of-range
            // error.
            if (secret == null || secret.Length == 0)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentValue));
            else if (secret.Length > 1024)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentValue),
                                                      String.Format(Resource.GetString(Resources.LongLength),
                                                                    secret.Length,
                                                                    1024));
            
            this.binarySecret = new BinarySecret(secret);
        }

        /// <summary>
        /// Creates an instance using the specified array as the entropy 
        /// </summary>
        /// <param name="key">Should be long enough to be cryptographically secure</param>
        /// <param name="encryptingToken">The token used to encrypt the entropy.</param>
        public Entropy(byte[] key, SecurityToken encryptingToken)
        {
            // The same 1 to 1024 byte limit applies here, although the parameter doc does not
            // state it.
            if (key == null || key.Length == 0)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentValue));
            else if (key.Length > 1024)
                throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentValue),
                                                      String.Format(Resource.GetString(Resources.LongLength),
                                                                    key.Length,
                                                                    1024));

            if (encryptingToken == null)
                throw new ArgumentNullException(Resource.GetString(Resources.TokenRequired));

            this.inner = new EncryptedKey(encryptingToken, key);
        }

        /// <summary>
        /// Gets the clear-text representation of the <see cref="Entropy"/>.
        /// </summary>
        /// <value>
        /// The clear-text representation of the <see cref="Entropy"/>.
        /// </value>
        public BinarySecret BinarySecret
        {
            // This is null when an encrypting token was given, or when the loaded element had no
            // BinarySecret child.
            get { return this.binarySecret; }
        }

        /// <summary>
        /// Gets the encrypted <see cref="Entropy"/> when asymmetric encryption was used 
        /// to transmit a key for future symmetric encryption,
        /// or <c>null</c> if asymmetric protocol was used.
        /// </summary>
        /// <value>
        /// The encrypted <see cref="Entropy"/> when asymmetric encryption was used 
        /// to transmit a key for future symmetric encryption,
        /// or <c>null</c> if asymmetric protocol was used.
        /// </value>
        public EncryptedKey EncryptedKey
        {
            get { return this.inner; }
        }

        /// <summary>
        /// Returns an <c>XmlElement</c> with the serialized <c>Entropy</c> in it.
        /// </summary>
        /// <param name="document">The <see cref="XmlDocument"/> to use when creating new elements.</param>
        /// <returns>An <see cref="System.Xml.XmlElement"/> containing the serialized inner <b>Entropy</b> content.</returns>
        public override XmlElement GetXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentDocument));

            // LoadXml accepts only this local name in this namespace, so the two must stay matched
            // for a round trip.
            XmlElement entropyElement = document.CreateElement(SoapSecurityNames.WsuPreFixProposed,
                                                               SoapSecurityNames.EntropyNode, 
                                                               SoapSecurityNames.WsuNamespaceProposed);

            // The encrypted form takes precedence. When both forms are set, the clear secret is
            // not written.
            if (this.inner != null)
            {
                // Mutate runs only when the token is mutable and no KeyInfo is present. It runs
                // before inner.GetXml, so its effect is in place when the encrypted key is
                // written.
                if (this.inner.SecurityToken is IMutableSecurityToken && this.inner.KeyInfo == null)
                    ((IMutableSecurityToken) this.inner.SecurityToken).Mutate();
                entropyElement.AppendChild(this.inner.GetXml(document));
            }
            else if (this.binarySecret != null)     
                entropyElement.AppendChild(this.binarySecret.GetXml(document));

            // Extension attributes and elements are appended after the secret child. Elements
            // LoadXml kept in AnyElements are written back here.
            GetXmlAttributes(document, entropyElement);
            GetXmlElements(document, entropyElement);

            return entropyElement;
        }
        
        /// <summary>
        /// Gets the encrypted or unencrypted bytes of the client entropy.
        /// </summary>
        /// <value>
        /// The encrypted or unencrypted bytes of the client entropy.
        /// </value>
        public byte[] KeyBytes
        {
            get
            {
                // This getter uses the same precedence as GetXml. It returns null only after
                // loading an element with neither a recognised EncryptedKey nor a BinarySecret
                // child.
                if (this.inner != null)
                    return this.inner.KeyBytes;

                if (this.binarySecret != null)
                    return this.binarySecret.Value;

                return null;
            }
        }

        /// <summary>
        /// Loads an entropy from the Soap Message
        /// </summary>
        /// <param name="element">The element to load from.</param>
        public override void LoadXml(XmlElement element)
        {
            System.Xml.XmlElement child;
            
            if (element == null)
                throw new ArgumentNullException(Resource.GetString(Resources.ArgumentNullNode));
            if (element.LocalName != SoapSecurityNames.EntropyNode
                || element.NamespaceURI != SoapSecurityNames.WsuNamespaceProposed)
            {
                throw new ArgumentException(string.Format(Resource.GetString(Resources.WrongXmlElement),
                                                          SoapSecurityNames.EntropyNode,
                                                          element.LocalName,
                                                          element.NamespaceURI));
            }

            // Reset all state so a reused instance keeps nothing from an earlier load. The
            // extension collections are cleared before they are refilled.
            this.inner = null;
            this.binarySecret = null;

            AnyAttributes.Clear();
            AnyElements.Clear();

            LoadXmlAttributes(element);

            if (element.HasChildNodes)
            {
                foreach (System.Xml.XmlNode node in element.ChildNodes)
                {
                    child = node as System.Xml.XmlElement;
                    if (child != null)
                    {
                        // Only EncryptedKey in the encryption namespace and BinarySecret in the
                        // WSU namespace are parsed. Any other element, including these names in
                        // another namespace, goes to AnyElements and is written again by GetXml.
                        if (child.NamespaceURI == SoapSecurityNames.EncryptionNamespaceUri)
                        {
                            switch (child.LocalName)
                            {
                                case SoapSecurityNames.EncryptedKeyNode:
                                    this.inner = new EncryptedKey(child);
                                    // Decrypt runs before the length check because the 1024-byte
                                    // cap applies to the decrypted bytes. If Decrypt throws, inner
                                    // is already assigned.
                                    this.inner.Decrypt();
                                    // An oversized key in a message is reported as
                                    // TrustFormatException rather than an argument exception.
                                    if (this.inner.KeyBytes.Length > 1024)
                                        throw new TrustFormatException(string.Format(
                                            Resource.GetString(Resources.LongLength),
                                            this.inner.KeyBytes.Length,
                                            1024));
                                    break;

                                default:
                                    AnyElements.Add(child);
                                    break;
                            }
                        }
                        else if (child.NamespaceURI == SoapSecurityNames.WsuNamespaceProposed)
                        {
                            switch (child.LocalName)
                            {
                                case SoapSecurityNames.BinarySecretNode:
                                    // A later child of the same kind replaces an earlier one. The
                                    // cap is checked on the decoded value, so 1025 bytes throws.
                                    this.binarySecret = new BinarySecret(child);
                                    if (this.binarySecret.Value.Length > 1024)
                                        throw new TrustFormatException(string.Format(Resource.GetString(Resources.LongLength),
                                                                                     this.binarySecret.Value.Length,
                                                                                     1024));
                                    break;

                                default:
                                    AnyElements.Add(child);
                                    break;
                            }
                        }
                        else
                            AnyElements.Add(child);
                    }
                }
            }
        }        
    }
}
