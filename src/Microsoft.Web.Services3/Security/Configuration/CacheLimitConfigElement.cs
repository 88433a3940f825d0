/*
 * Reads an integer cache limit from a value attribute that is marked required and defaults to
 * 2048.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System.Configuration;

	public class CacheLimitConfigElement : ConfigurationElement
	{
		private ConfigurationProperty valueProperty = new ConfigurationProperty("value", typeof(int), 2048, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		public CacheLimitConfigElement()
		{
			this.properties.Add(this.valueProperty);
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		internal int GetLimit()
		{
			// The property is declared as int, so the stored value unboxes directly.
			return (int)base[this.valueProperty];
		}
	}
}
