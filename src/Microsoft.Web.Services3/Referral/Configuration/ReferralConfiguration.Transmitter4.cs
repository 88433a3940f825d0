using System.Configuration;

using Microsoft.Web.Services3.Configuration;

namespace Microsoft.Web.Services3.Referral.Configuration {
    /// <summary>
    /// Configuration for referral processing.
    /// </summary>
    public class ReferralConfiguration : ConfigurationElement {
        private ConfigurationProperty	cacheFile	=	new ConfigurationProperty("cache-file",	typeof(ReferralCacheConfiguration), null, ConfigurationPropertyOptions.None);
        private ConfigurationPropertyCollection	properties  = new ConfigurationPropertyCollection();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReferralConfiguration() {
            // Properties returns this collection, so cache-file is known only because it is added
            // here.
            this.properties.Add(this.cacheFile);
        }

        /// <summary>
        /// Configuration Element's Properties.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties {
            get { return this.properties; }
        }

        /// <summary>
        /// Returns the cache file's path.
        /// </summary>
        public string CacheFile {
            // Returns the path after PostDeserialize has rooted it, never the raw relative value.
            get { return ((ReferralCacheConfiguration)base[cacheFile]).Name; }
        }
    }
}
