using System.Configuration;

namespace Microsoft.Web.Services3.Messaging.Configuration
{
	/// <summary>
	///		Represents a WSE configuration transport element.
	/// </summary>
	public class TransportConnectionLimit : ConfigurationElement
	{
		/// <summary>
		/// Defines the configuration property for the "outbound" attribute.
		/// </summary>
		private ConfigurationProperty outbound = 
			new ConfigurationProperty("outbound", typeof(int), 16, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "inbound" attribute.
		/// </summary>
		private ConfigurationProperty inbound = 
			new ConfigurationProperty("inbound", typeof(int), 16, ConfigurationPropertyOptions.None);


		/// <summary>
		/// Defines the configuration property collection for the configuration.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		
		
		/// <summary>
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public TransportConnectionLimit()
		{
			// Outbound and inbound limits both default to 16 when the attribute is omitted. No
			// getter reads them here, so they are reachable only through the base indexer.
			this.properties.Add(this.outbound);
			this.properties.Add(this.inbound);
		}



		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}
	}
}
