/*
 * Holds the cryptography section, made up of the encryption, key exchange and signature formatter
 * collections plus the allowed key algorithms. Each is registered as a child property and returned
 * by a typed getter. SecurityConfiguration uses GetKeyAlgorithms to decide which default key
 * algorithms its token managers may use. The static CreateTokenManager resolves a configured type
 * name to a token manager instance, picking a constructor by whether XML configuration nodes are
 * supplied.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Security;
    using Microsoft.Web.Services3.Security.Tokens;
    using Microsoft.Web.Services3.Security.X509;
    using System;
    using System.Configuration;
    using System.Reflection;
    using System.Xml;

    public partial class SecurityCryptographyConfiguration : ConfigurationElement
    {
        private ConfigurationProperty cFormatters = new ConfigurationProperty(ResourceStrings.GetString(862055864), typeof(EncryptionFormatterCollection), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cKeyAlgorithms = new ConfigurationProperty(ResourceStrings.GetString(862053595), typeof(KeyAlgorithmCollection), null, ConfigurationPropertyOptions.None);
        /// <summary>
        /// Unlike the other collections, the key exchange formatters default to an empty collection
        /// instead of null.
        /// </summary>
        private ConfigurationProperty cKeyExchangeFormatters = new ConfigurationProperty(ResourceStrings.GetString(862055837), typeof(KeyExchangeFormatterCollection), new KeyExchangeFormatterCollection(), ConfigurationPropertyOptions.None);
        private ConfigurationProperty cSignatureFormatters = new ConfigurationProperty(ResourceStrings.GetString(862055905), typeof(SignatureFormatterCollection), null, ConfigurationPropertyOptions.None);
        private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        public SecurityCryptographyConfiguration()
        {
            this.properties.Add(this.cFormatters);
            this.properties.Add(this.cKeyExchangeFormatters);
            this.properties.Add(this.cSignatureFormatters);
            this.properties.Add(this.cKeyAlgorithms);
        }

        /// <summary>
        /// The type must resolve and must be assignable to ISecurityTokenManager. Otherwise it
        /// throws ConfigurationErrorsException naming the type, plus the element name when the type
        /// cannot be resolved.
        /// </summary>
        internal static ISecurityTokenManager CreateTokenManager(string typeName, string elementName, XmlNodeList config)
        {
            object[] args;
            Type type = TransportTypeResolver.ResolveType(typeName, false);
            if (type == null)
            {
                string message = ResourceStrings.GetString(862030693);
                args = new object[] { typeName, elementName };
                throw new ConfigurationErrorsException(MessageFormatter.Format(message, args));
            }
            if (!SecurityXmlHelper.IsAssignableToAnyInterface(type, typeof(ISecurityTokenManager)))
            {
                string str2 = ResourceStrings.GetString(862028809);
                args = new object[] { type.FullName, typeof(ISecurityTokenManager).FullName };
                throw new ConfigurationErrorsException(MessageFormatter.Format(str2, args));
            }
            ConstructorInfo constructor = null;
            ISecurityTokenManager manager = null;
            // With no config nodes, a public parameterless constructor is required. With config
            // nodes, a public constructor taking an XmlNodeList is required. The matching
            // constructor must exist, or configuration fails.
            if (config == null)
            {
                constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[0], null);
                if (constructor == null)
                {
                    string str3 = ResourceStrings.GetString(862028854);
                    args = new object[] { type.FullName };
                    throw new ConfigurationErrorsException(MessageFormatter.Format(str3, args));
                }
                manager = constructor.Invoke(null) as ISecurityTokenManager;
                // A manager whose TokenType is null or empty is rejected, because
                // SecurityConfiguration keys its manager map by TokenType.
                if ((manager.TokenType == null) || (manager.TokenType.Length == 0))
                {
                    string str4 = ResourceStrings.GetString(862055879);
                    args = new object[] { type };
                    throw new ConfigurationErrorsException(MessageFormatter.Format(str4, args));
                }
                return manager;
            }
            constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(XmlNodeList) }, null);
            if (constructor == null)
            {
                string str5 = ResourceStrings.GetString(862028854);
                args = new object[] { type.FullName };
                throw new ConfigurationErrorsException(MessageFormatter.Format(str5, args));
            }
            manager = constructor.Invoke(new object[] { config }) as ISecurityTokenManager;
            if ((manager.TokenType == null) || (manager.TokenType.Length == 0))
            {
                string str6 = ResourceStrings.GetString(862055879);
                args = new object[] { type };
                throw new ConfigurationErrorsException(MessageFormatter.Format(str6, args));
            }
            return manager;
        }

        internal EncryptionFormatterCollection GetEncryptionFormatters() => 
            ((EncryptionFormatterCollection) base[this.cFormatters]);

        internal KeyExchangeFormatterCollection GetKeyExchangeFormatters() => 
            ((KeyExchangeFormatterCollection) base[this.cKeyExchangeFormatters]);

        internal SignatureFormatterCollection GetSignatureFormatters() => 
            ((SignatureFormatterCollection) base[this.cSignatureFormatters]);

        internal KeyAlgorithmCollection GetKeyAlgorithms() => 
            ((KeyAlgorithmCollection) base[this.cKeyAlgorithms]);

        protected override ConfigurationPropertyCollection Properties =>
            this.properties;
    }
}
