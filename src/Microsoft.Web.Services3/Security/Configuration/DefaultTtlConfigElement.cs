/*
 * Reads an integer time-to-live from a value attribute that is marked required and defaults to
 * 300.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System.Configuration;
	using Microsoft.Web.Services3;

	public class DefaultTtlConfigElement : ConfigurationElement
	{
		private ConfigurationProperty valueProperty = new ConfigurationProperty("value", typeof(int), 300, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		public DefaultTtlConfigElement()
		{
			this.properties.Add(this.valueProperty);
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		internal int GetTtl()
		{
			// The property is declared as int, so the stored value unboxes directly to an int.
			return (int)base[this.valueProperty];
		}
	}
}
