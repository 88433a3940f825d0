using System.Configuration;

namespace Microsoft.Web.Services3.Messaging.Configuration
{
	/// <summary>
	///		Represents a WSE configuration timeout element.
	/// </summary>
	public class TimeoutConfigElement : ConfigurationElement
	{
		/// <summary>
		/// Defines the configuration property for the "timeoutInMilliseconds" attribute.
		/// </summary>
		private ConfigurationProperty timeout = 
			new ConfigurationProperty("timeoutInMilliseconds", typeof(int), 90000, ConfigurationPropertyOptions.IsRequired);


		/// <summary>
		/// Defines the configuration property collection for the configuration.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		
		
		/// <summary>
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public TimeoutConfigElement()
		{
			// Because the property is IsRequired, an element that omits the attribute fails to
			// load. The value is in milliseconds even when the element is named "...InSeconds",
			// and 90000 is 90 seconds.
			this.properties.Add(this.timeout);
		}



		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}

		internal int GetTimeoutMilliseconds()
		{
			return (int)this[this.timeout];
		}
	}
}
