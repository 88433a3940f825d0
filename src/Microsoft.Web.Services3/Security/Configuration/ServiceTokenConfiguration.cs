using System.Configuration;
using System.Security.Cryptography.Xml;
using Microsoft.Web.Services3.Design;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// The "config element" to hold information about one service token.
	/// This is created by the ServiceTokenCollection configuration section, when getting a service token.
	/// </summary>
	public class ServiceTokenConfiguration : ConfigurationElement
	{
		/// <summary>
		/// Key within ServiceTokenCollection. An entry without it keys as the empty string, which
		/// is what GetServiceToken looks up for a null AppliesTo.
		/// </summary>
		private ConfigurationProperty appliesto = new ConfigurationProperty(ResourceStrings.GetString(862056404), typeof(string), string.Empty, ConfigurationPropertyOptions.IsKey);
		/// <summary>
		/// Required, so configuration loading rejects an entry without key info.
		/// </summary>
		private ConfigurationProperty keyInfo = new ConfigurationProperty(ResourceStrings.GetString(862056234), typeof(KeyInfoConfiguration), null, ConfigurationPropertyOptions.IsRequired);
		
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Constructs a new ServiceTokenConfiguration object.
		/// </summary>
		public ServiceTokenConfiguration()
		{
			this.properties.Add(this.appliesto);
			this.properties.Add(this.keyInfo);
		}

		/// <summary>
		/// Gets the properties of the configuration element
		/// </summary>
		/// <value>Properties of the configuration element</value>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		/// <summary>
		/// Returns the KeyInfoConfiguration element.
		/// </summary>
		/// <returns>Returns the KeyInfoConfiguration element, or null if it is not one.</returns>
		internal KeyInfoConfiguration GetKeyInfo()
		{
			// Uses "as", so a stored value of another type yields null instead of throwing.
			return this[this.keyInfo] as KeyInfoConfiguration;
		}

		/// <summary>
		/// Returns the appliesTo configured in the XML. Valid only for SecurityContextToken
		/// </summary>
		/// <returns>Returns the appliesTo configured in the XML.</returns>
		internal string GetAppliesTo()
		{
			return (string)this[this.appliesto];
		}

	}
}
