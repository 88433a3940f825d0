/*
 * Exposes the optional "cache" child element of the referral settings, and the cache file path
 * taken from it.
 */
using System.Configuration;

namespace Microsoft.Web.Services3.Referral.Configuration
{
	public class ReferralConfiguration : ConfigurationElement
	{
		private ConfigurationProperty	cache = new ConfigurationProperty("cache", typeof(ReferralCacheConfiguration), null, ConfigurationPropertyOptions.None);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();
		
		public ReferralConfiguration()
		{
			properties.Add(cache);
		}

		protected override ConfigurationPropertyCollection Properties
		{
            get { return properties; }
		}

		/// <summary>
		/// Returns that element's Name, which its PostDeserialize has already made a full path.
		/// </summary>
		public string CacheFile
		{
            get { return ((ReferralCacheConfiguration)this[cache]).Name; }
		}
	}
}
