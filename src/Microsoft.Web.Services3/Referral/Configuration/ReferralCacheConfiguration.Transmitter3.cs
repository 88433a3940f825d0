/*
 * Reads the required "name" attribute of a referral cache element and, once deserialized, replaces
 * it with a full file path that Name returns.
 */
using System;
using System.Configuration;
using System.IO;

namespace Microsoft.Web.Services3.Referral.Configuration
{
	public class ReferralCacheConfiguration : ConfigurationElement
	{
		private ConfigurationProperty	file = new ConfigurationProperty("name", typeof(string), null, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();
		
		public ReferralCacheConfiguration()
		{
			properties.Add(file);
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return properties; }
		}

		/// <summary>
		/// A rooted path whose root fails the local fixed drive check raises
		/// ConfigurationErrorsException. A relative one, such as "cache.xml", is combined with the
		/// application base directory.
		/// </summary>
		protected override void PostDeserialize()
		{
			string n = (string)Name;
			if (Path.IsPathRooted(n))
			{
				if (!SecurityXmlHelper.IsLocalFixedDrive(Path.GetPathRoot(n)))
					throw new ConfigurationErrorsException(
						LocalizedStrings.GetFormattedString(Resources.NotAValidCacheFile, new object[] { Name })
						);
				this[file] = n;
			}
			else
			{
				this[file] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, n);
			}
		}

		public string Name
		{
			get { return (string)this[file]; }
		}
	}
}
