/*
 * Reads the session key encryption algorithm for binary tokens from one value attribute, which is
 * marked required and has a default from SecurityCryptographyConfiguration.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System.Configuration;

	public class BinaryTokenSessionKeyElement : ConfigurationElement
	{
		private ConfigurationProperty valueProperty = new ConfigurationProperty(SecurityCryptographyConfiguration.ValueAttributeName, typeof(string), SecurityCryptographyConfiguration.DefaultBinaryTokenSessionKeyEncryptionAlgorithm, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		public BinaryTokenSessionKeyElement()
		{
			this.properties.Add(this.valueProperty);
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		/// <summary>
		/// Returns the attribute value, or the default when the configuration system supplies it.
		/// </summary>
		internal string GetKey()
		{
			return (string)base[this.valueProperty];
		}
	}
}
