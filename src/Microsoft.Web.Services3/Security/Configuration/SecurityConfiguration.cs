/*
 * Exposes the web-service security settings read from configuration. These are the security
 * limits, the default TTL, the time tolerance, cryptography, X509 options and the token managers.
 * Each child element is registered as a ConfigurationProperty in the constructor and read through
 * the base indexer. After deserialization, PostDeserialize checks each configured token manager's
 * default key algorithm against the allowed key algorithm list, and rejects the configuration if
 * one is not allowed. Lookups by name or token type go through a lazily built dictionary or the
 * token manager collection. When a lookup finds nothing, it falls back to the collection's default
 * token manager.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Security;
    using Microsoft.Web.Services3.Security.Tokens;
    using Microsoft.Web.Services3.Security.X509;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;

    public class SecurityConfiguration : ConfigurationElement
    {
        /// <summary>
        /// Lazily built map from binary manager names and token manager TokenType strings to
        /// manager instances. It stays null until TokenManagerMap is first called.
        /// </summary>
        private IDictionary bindings;
        /// <summary>
        /// Each child section is declared with no default value. The base indexer resolves the
        /// element through the ConfigurationProperty itself, so these fields act as the lookup
        /// keys.
        /// </summary>
        private ConfigurationProperty cBinarySecurityTokenManagerCollection = new ConfigurationProperty(ResourceStrings.GetString(862053612), typeof(BinarySecurityTokenManagerCollection), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cDefaultTtlInSeconds = new ConfigurationProperty(ResourceStrings.GetString(862052901), typeof(DefaultTtlConfigElement), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cSecurityCryptographyConfiguration = new ConfigurationProperty(ResourceStrings.GetString(862052974), typeof(SecurityCryptographyConfiguration), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cSecurityLimitsConfiguration = new ConfigurationProperty(ResourceStrings.GetString(862053074), typeof(SecurityLimitsConfiguration), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cSecurityTokenManagerCollection = new ConfigurationProperty(ResourceStrings.GetString(862052987), typeof(SecurityTokenManagerCollection), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cTimeToleranceInSeconds = new ConfigurationProperty(ResourceStrings.GetString(862052875), typeof(TimeToleranceConfigElement), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cTokenTypeMappings = new ConfigurationProperty(ResourceStrings.GetString(862052928), typeof(KeyIdentifierMappingCollection), null, ConfigurationPropertyOptions.None);
        private ConfigurationProperty cX509Configuration = new ConfigurationProperty(ResourceStrings.GetString(862040771), typeof(X509Configuration), null, ConfigurationPropertyOptions.None);
        /// <summary>
        /// Returned by the Properties override, so the configuration system only recognises the
        /// child elements added here.
        /// </summary>
        private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        /// <summary>
        /// Registers every child element once so the base class can deserialize them and serve them
        /// through the indexer.
        /// </summary>
        public SecurityConfiguration()
        {
            this.properties.Add(this.cSecurityLimitsConfiguration);
            this.properties.Add(this.cDefaultTtlInSeconds);
            this.properties.Add(this.cTimeToleranceInSeconds);
            this.properties.Add(this.cSecurityCryptographyConfiguration);
            this.properties.Add(this.cX509Configuration);
            this.properties.Add(this.cBinarySecurityTokenManagerCollection);
            this.properties.Add(this.cSecurityTokenManagerCollection);
            this.properties.Add(this.cTokenTypeMappings);
        }

        /// <summary>
        /// Builds the map once and then returns the cached instance. The second null check inside
        /// the lock keeps a thread that waited on the lock from rebuilding a map another thread has
        /// already stored.
        /// </summary>
        internal IDictionary TokenManagerMap()
        {
            if (this.bindings == null)
            {
                lock (this)
                {
                    if (this.bindings == null)
                    {
                        this.bindings = this.CreateBindingsInternal();
                    }
                }
            }
            return this.bindings;
        }

        /// <summary>
        /// Binary managers are added first, keyed by element name. Token managers are then keyed by
        /// their TokenType, so if a TokenType equals a binary manager's name, the later entry
        /// replaces the earlier one. An empty configuration yields an empty dictionary.
        /// </summary>
        private IDictionary CreateBindingsInternal()
        {
            HybridDictionary dictionary = new HybridDictionary();
            if (this.GetBinaryTokenManagers() != null)
            {
                foreach (BinarySecurityTokenManagerElement element in this.GetBinaryTokenManagers())
                {
                    dictionary[element.GetName()] = element.GetTokenManager();
                }
            }
            if (this.GetTokenManagers() != null)
            {
                foreach (SecurityTokenManagerElement element2 in this.GetTokenManagers())
                {
                    dictionary[element2.GetTokenManager().TokenType] = element2.GetTokenManager();
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Translates a key identifier clause type through the token type mappings. A null
        /// clauseType throws ArgumentNullException.
        /// </summary>
        internal string MapKeyIdentifier(string clauseType)
        {
            if (clauseType == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(862053579));
            }
            KeyIdentifierMappingElement element = ((KeyIdentifierMappingCollection) base[this.cTokenTypeMappings]).GetClause(clauseType);
            if (element == null)
            {
                // With no mapping configured for the clause, the input is passed through
                // unchanged. For example, an unmapped "X" returns "X".
                return clauseType;
            }
            return element.GetValue();
        }

        internal BinarySecurityTokenManagerCollection GetBinaryTokenManagers() => 
            ((BinarySecurityTokenManagerCollection) base[this.cBinarySecurityTokenManagerCollection]);

        /// <summary>
        /// Looks up the binary manager for tokenType. If none is configured, it falls back to the
        /// default entry of the token manager collection rather than returning null.
        /// </summary>
        internal ISecurityTokenManager GetBinaryTokenManager(string tokenType)
        {
            ISecurityTokenManager tokenManager = ((BinarySecurityTokenManagerCollection) base[this.cBinarySecurityTokenManagerCollection]).GetTokenManager(tokenType);
            if (tokenManager != null)
            {
                return tokenManager;
            }
            return ((SecurityTokenManagerCollection) base[this.cSecurityTokenManagerCollection]).GetDefaultTokenManager();
        }

        /// <summary>
        /// The name is matched against the keys built in CreateBindingsInternal, so it can be
        /// either a binary manager name or a token manager's TokenType.
        /// </summary>
        internal ISecurityTokenManager FindTokenManagerByName(string name)
        {
            // The as cast turns a missing key into null, which sends the lookup to the default
            // manager.
            ISecurityTokenManager manager = this.TokenManagerMap()[name] as ISecurityTokenManager;
            if (manager != null)
            {
                return manager;
            }
            return ((SecurityTokenManagerCollection) base[this.cSecurityTokenManagerCollection]).GetDefaultTokenManager();
        }

        /// <summary>
        /// The qualified name is turned into a string with ToString and compared against each
        /// element's GetQualifiedName value.
        /// </summary>
        internal ISecurityTokenManager GetTokenManagerByType(XmlQualifiedName tokenType)
        {
            ISecurityTokenManager manager = ((SecurityTokenManagerCollection) base[this.cSecurityTokenManagerCollection]).FindTokenManager(tokenType.ToString());
            if (manager != null)
            {
                return manager;
            }
            return ((SecurityTokenManagerCollection) base[this.cSecurityTokenManagerCollection]).GetDefaultTokenManager();
        }

        internal SecurityCryptographyConfiguration GetCryptographyConfiguration() => 
            ((SecurityCryptographyConfiguration) base[this.cSecurityCryptographyConfiguration]);

        internal SecurityTokenManagerCollection GetTokenManagers() => 
            ((SecurityTokenManagerCollection) base[this.cSecurityTokenManagerCollection]);

        /// <summary>
        /// Rejects the configuration when the manager's default key algorithm is set and is not in
        /// the allowed key algorithm list.
        /// </summary>
        private void ValidateKeyAlgorithm(ISecurityTokenManager manager)
        {
            string defaultKeyAlgorithm = null;
            // If reading DefaultKeyAlgorithm throws, the value stays null and the manager passes
            // this check.
            try
            {
                defaultKeyAlgorithm = manager.DefaultKeyAlgorithm;
            }
            catch (Exception)
            {
            }
            // A null or empty algorithm is treated as unset and is not checked against the allowed
            // list.
            if ((defaultKeyAlgorithm != null) && ((defaultKeyAlgorithm.Length > 0) && !this.GetCryptographyConfiguration().GetKeyAlgorithms().IsAllowed(defaultKeyAlgorithm)))
            {
                string message = ResourceStrings.GetString(862055845);
                object[] args = new object[] { defaultKeyAlgorithm };
                throw new ConfigurationErrorsException(MessageFormatter.Format(message, args));
            }
        }

        /// <summary>
        /// Only X509SecurityTokenManager instances have a session key algorithm here. For any other
        /// manager type the value stays null and the check is skipped.
        /// </summary>
        private void ValidateSessionKeyAlgorithm(ISecurityTokenManager manager)
        {
            string defaultSessionKeyAlgorithm = null;
            try
            {
                if (manager is X509SecurityTokenManager)
                {
                    defaultSessionKeyAlgorithm = ((X509SecurityTokenManager) manager).DefaultSessionKeyAlgorithm;
                }
            }
            catch (Exception)
            {
            }
            if ((defaultSessionKeyAlgorithm != null) && ((defaultSessionKeyAlgorithm.Length > 0) && !this.GetCryptographyConfiguration().GetKeyAlgorithms().IsAllowed(defaultSessionKeyAlgorithm)))
            {
                string message = ResourceStrings.GetString(862055845);
                object[] args = new object[] { defaultSessionKeyAlgorithm };
                throw new ConfigurationErrorsException(MessageFormatter.Format(message, args));
            }
        }

        /// <summary>
        /// Binary managers get both the key and session key checks, while PostDeserializeManagers
        /// runs only the key check.
        /// </summary>
        private void PostDeserializBindings()
        {
            foreach (BinarySecurityTokenManagerElement element in this.GetBinaryTokenManagers())
            {
                this.ValidateKeyAlgorithm(element.GetTokenManager());
                this.ValidateSessionKeyAlgorithm(element.GetTokenManager());
            }
        }

        private void PostDeserializeManagers()
        {
            foreach (SecurityTokenManagerElement element in this.GetTokenManagers())
            {
                this.ValidateKeyAlgorithm(element.GetTokenManager());
            }
        }

        /// <summary>
        /// Runs after the element has been read, so a disallowed algorithm is reported as a
        /// ConfigurationErrorsException when the configuration loads, not when a manager is first
        /// used.
        /// </summary>
        protected override void PostDeserialize()
        {
            this.PostDeserializBindings();
            this.PostDeserializeManagers();
        }

        public X509RevocationMode RevocationMode =>
            ((X509Configuration) base[this.cX509Configuration]).GetRevocationMode();

        public VerificationMode VerificationMode =>
            ((X509Configuration) base[this.cX509Configuration]).GetVerificationMode();

        public bool AllowTestRoot =>
            ((X509Configuration) base[this.cX509Configuration]).GetAllowSelfSigned();

        public int DefaultTtlInSeconds =>
            ((DefaultTtlConfigElement) base[this.cDefaultTtlInSeconds]).GetTtl();

        /// <summary>
        /// The configured value is in seconds, so a tolerance of 300 becomes a TimeSpan of five
        /// minutes.
        /// </summary>
        public TimeSpan TimeToleranceInSeconds =>
            TimeSpan.FromSeconds((double) ((TimeToleranceConfigElement) base[this.cTimeToleranceInSeconds]).GetToleranceSeconds());

        /// <summary>
        /// These three limits come from SecurityLimitsConfiguration, where each value must be -1 or
        /// non-negative.
        /// </summary>
        public int MaxTokens =>
            ((SecurityLimitsConfiguration) base[this.cSecurityLimitsConfiguration]).MaxTokens;

        public int MaxSignedItems =>
            ((SecurityLimitsConfiguration) base[this.cSecurityLimitsConfiguration]).MaxSignedItems;

        public int MaxEncryptedItems =>
            ((SecurityLimitsConfiguration) base[this.cSecurityLimitsConfiguration]).MaxEncryptedItems;

        public StoreLocation StoreLocation =>
            ((X509Configuration) base[this.cX509Configuration]).GetStoreLocation();

        public X509CertificateSkiMode SkiMode =>
            ((X509Configuration) base[this.cX509Configuration]).GetSkiMode();

        public bool VerifyTrust =>
            ((X509Configuration) base[this.cX509Configuration]).GetCheckChain();

        protected override ConfigurationPropertyCollection Properties =>
            this.properties;
    }
}
