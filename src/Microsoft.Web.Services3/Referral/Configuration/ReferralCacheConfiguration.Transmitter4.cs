using System;
using System.Configuration;
using System.IO;
using System.Text;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Referral;

namespace Microsoft.Web.Services3.Referral.Configuration {
    /// <summary>
    /// Configuration for the referral cache.
    /// </summary>
    public class ReferralCacheConfiguration : ConfigurationElement {
        /// <summary>
        /// Required, so a config entry without a name attribute fails at load.
        /// </summary>
        private ConfigurationProperty	name	=	new ConfigurationProperty("name", typeof(string), null, ConfigurationPropertyOptions.IsRequired);
        private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReferralCacheConfiguration() {
            this.properties.Add(this.name);
        }

        /// <summary>
        /// Configuration Element's Properties.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties {
            get { return this.properties; }
        }

        /// <summary>
        /// Performs validation and canonicalization of the cache path.
        /// </summary>
        protected override void PostDeserialize() {
            string path = Name;

            // Rooted paths are kept unchanged but must have a root that ElementReader accepts.
            // Relative paths are joined to the application base directory, so "cache.xml" becomes
            // that directory plus "cache.xml".
            if (Path.IsPathRooted(path)) {
                if (ElementReader.IsValidPathRoot(Path.GetPathRoot(path)))
                    base[name] = path;
                else
                    throw new ConfigurationErrorsException(MessageFormatter.GetString("ConfigurationInvalidCacheName", Name));
            } else
                base[name] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// Returns the name of the referral cache.
        /// </summary>
        public string Name {
            get {
                return (string)base[name];
            }
        }
    }
}
