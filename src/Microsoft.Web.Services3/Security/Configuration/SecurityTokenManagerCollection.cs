/*
 * Holds the configured token manager elements, keyed by local name. After deserialization, it
 * builds each element's manager from either an explicit provider type name or a built-in type
 * chosen from the element's qualified name. FindTokenManager matches by qualified name string.
 * GetDefaultTokenManager caches the manager of the element stored under a fixed key.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using System;
    using System.Configuration;
    using System.Xml;

    public class SecurityTokenManagerCollection : ConfigurationElementCollection
    {
        private global::Microsoft.Web.Services3.Security.Tokens.ISecurityTokenManager defaultManager;

        /// <summary>
        /// A null element throws ArgumentNullException instead of being passed to BaseAdd.
        /// </summary>
        public void Add(ConfigurationElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(862037454));
            }
            base.BaseAdd(element);
        }

        protected override ConfigurationElement CreateNewElement() => 
            new SecurityTokenManagerElement();

        /// <summary>
        /// Performs a linear scan in collection order and returns the first element whose qualified
        /// name string equals tokenType, or null if none matches.
        /// </summary>
        internal global::Microsoft.Web.Services3.Security.Tokens.ISecurityTokenManager FindTokenManager(string tokenType)
        {
            if (tokenType == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(862055497));
            }
            foreach (ConfigurationElement element in this)
            {
                SecurityTokenManagerElement element2 = (SecurityTokenManagerElement) element;
                if (element2.GetQualifiedName() == tokenType)
                {
                    return element2.GetTokenManager();
                }
            }
            return null;
        }

        /// <summary>
        /// The default element is looked up by its fixed key once. Its manager is then reused on
        /// every later call.
        /// </summary>
        internal global::Microsoft.Web.Services3.Security.Tokens.ISecurityTokenManager GetDefaultTokenManager()
        {
            if (this.defaultManager == null)
            {
                this.defaultManager = ((SecurityTokenManagerElement) this.BaseGet(ResourceStrings.GetString(862055478))).GetTokenManager();
            }
            return this.defaultManager;
        }

        /// <summary>
        /// Elements are keyed by local name, so two elements whose qualified names share a local
        /// name but differ in namespace map to the same key.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(862037454));
            }
            SecurityTokenManagerElement element2 = (SecurityTokenManagerElement) element;
            return element2.GetLocalName();
        }

        /// <summary>
        /// Maps three known qualified names to the built-in DerivedKeyTokenManager,
        /// SecurityContextTokenManager and UsernameTokenManager types. Any other name returns null.
        /// </summary>
        internal static string ResolveManagerTypeName(string xmlType)
        {
            if (xmlType == new XmlQualifiedName(ResourceStrings.GetString(862055758), ResourceStrings.GetString(862055768)).ToString())
            {
                return typeof(global::Microsoft.Web.Services3.Security.Tokens.DerivedKeyTokenManager).ToString();
            }
            if (xmlType == new XmlQualifiedName(ResourceStrings.GetString(862055561), ResourceStrings.GetString(862055768)).ToString())
            {
                return typeof(global::Microsoft.Web.Services3.Security.Tokens.SecurityContextTokenManager).ToString();
            }
            if (xmlType == new XmlQualifiedName(ResourceStrings.GetString(862043669), ResourceStrings.GetString(862055662)).ToString())
            {
                return typeof(global::Microsoft.Web.Services3.Security.Tokens.UsernameTokenManager).ToString();
            }
            return null;
        }

        /// <summary>
        /// An element with no explicit provider type must use one of the built-in qualified names.
        /// Otherwise loading fails with ConfigurationErrorsException.
        /// </summary>
        protected override void PostDeserialize()
        {
            foreach (SecurityTokenManagerElement element in this)
            {
                string typeName = element.GetCryptoProviderName();
                if (typeName == null)
                {
                    typeName = ResolveManagerTypeName(element.GetQualifiedName());
                    if (typeName == null)
                    {
                        string message = ResourceStrings.GetString(862036186);
                        object[] args = new object[] { ResourceStrings.GetString(862052987), ResourceStrings.GetString(862040116) };
                        throw new ConfigurationErrorsException(MessageFormatter.Format(message, args));
                    }
                }
                // Each element's manager is initialised here, passing its configuration nodes
                // along with the type name.
                element.InitializeTokenManager(typeName, element.GetConfigurationNodes());
            }
        }

        /// <summary>
        /// A repeated element key is not reported as a configuration error.
        /// </summary>
        protected override bool ThrowOnDuplicate =>
            false;
    }
}
