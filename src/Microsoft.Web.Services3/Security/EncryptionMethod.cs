namespace Microsoft.Web.Services3.Security
{
    using System;
    using System.Xml;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;

    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Xml;
    using Microsoft.Web.Services3.Configuration;

    /// <summary>
    /// <para>
    /// Represents the EncryptionMethod element
    /// </para>
    /// </summary>
    public sealed partial class EncryptionMethod : IXmlElement
    {
        private string algorithm;
        private string innerParameters;
        
        /// <summary>
        /// Creates an instance given a specified algorithm identifier.
        /// </summary>
        /// <param name="algorithm">The identifier for the encryption algorithm.</param>
        public EncryptionMethod(string algorithm)
        {
            if (algorithm == null || algorithm.Length == 0)
                throw new ArgumentNullException(Resource.GetString(Resources.AlgorithmIdentifierMissing));
            this.algorithm = algorithm;
        }

        /// <summary>
        /// <para>
        /// Gets the identifier that identifies the algorithm to use to 
        /// encrypt and decrypt the key bits. 
        /// </para>
        /// </summary>
        public string Algorithm
        {
            get { return this.algorithm; }
        }

        /// <summary>
        /// <para>
        /// Returns an <c>XmlElement</c> with the serialized <b>EncryptionMethod</b> in it.
        /// </para>
        /// </summary>
        /// <param name="document">The <see cref="XmlDocument"/> to use when creating new elements.</param>
        /// <returns>An <see cref="XmlElement"/> containing the a serialized <b>EncryptionMethod</b></returns>
        public XmlElement GetXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentDocument));

            XmlElement e = document.CreateElement(SoapSecurityNames.EncryptionNamespace,
                                                  SoapSecurityNames.EncryptionMethodNode,
                                                  SoapSecurityNames.EncryptionNamespaceUri);
            
            e.SetAttribute(SoapSecurityNames.EncryptionMethodAlg, this.algorithm );
           
            if (this.innerParameters != null)
            {
                if (this.innerParameters.Length > 0)
                {
                    e.InnerXml = this.innerParameters;
                }
            }
            return e;
        }

        /// <summary>
        /// Initializes an instance based on the element contained in the <see cref="XmlElement"/>
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that contain the information in it.</param>
        public void LoadXml(XmlElement element)
        {
            if (element == null)
                throw new ArgumentNullException(Resource.GetString(Resources.ArgumentNullNode));
            if (element.LocalName != SoapSecurityNames.EncryptionMethodNode
                || element.NamespaceURI != SoapSecurityNames.EncryptionNamespaceUri)
            {
                throw new ArgumentException(string.Format(Resource.GetString(Resources.WrongXmlElement),
                                                          SoapSecurityNames.EncryptionMethodNode,
                                                          element.LocalName,
                                                          element.NamespaceURI));
            }
            this.algorithm = element.GetAttribute(SoapSecurityNames.EncryptionMethodAlg);
            this.innerParameters = element.InnerXml;
        }
        
        /// <summary><para>
        /// Gets and sets the <b>XmlElement</b> that represents the parameters 
        /// to the encryption algorithm described by the URI
        /// </para></summary>
        public string Parameters
        {
            get { return this.innerParameters; }
            set { this.innerParameters = value; }
        }
    }
}
