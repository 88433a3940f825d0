using System.Configuration;

namespace Microsoft.Web.Services3.Messaging.Configuration
{
	/// <summary>
	///		Represents a WSE configuration hosts element.
	/// </summary>
	public class TransportHosts : ConfigurationElement
	{
		/// <summary>
		/// Defines the configuration property for the "addressFilterMode" attribute.
		/// </summary>
		private ConfigurationProperty addressFilterMode = 
			new ConfigurationProperty("addressFilterMode", typeof(string), "whiteList", ConfigurationPropertyOptions.None);

		/// <summary>
		/// Defines the configuration property for the "whiteList" element.
		/// </summary>
		private ConfigurationProperty whiteList = 
			new ConfigurationProperty("whiteList", typeof(Microsoft.Web.Services3.Configuration.ValueAttributeElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "blackList" element.
		/// </summary>
		private ConfigurationProperty blackList = 
			new ConfigurationProperty("blackList", typeof(Microsoft.Web.Services3.Configuration.ValueAttributeElement), null, ConfigurationPropertyOptions.None);
	

		/// <summary>
		/// Defines the configuration property collection for the configuration.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		
		
		/// <summary>
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public TransportHosts()
		{
			this.properties.Add(this.addressFilterMode);
			this.properties.Add(this.whiteList);
			this.properties.Add(this.blackList);
		}



		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}



		internal string GetHostAttribute()
		{
			return (string)this[this.addressFilterMode];
		}

		internal string GetHostValue()
		{
			return ((Microsoft.Web.Services3.Configuration.ValueAttributeElement)this[this.whiteList]).GetValue();
		}

		internal string GetHostAttributeValue()
		{
			return ((Microsoft.Web.Services3.Configuration.ValueAttributeElement)this[this.blackList]).GetValue();
		}
	}
}
