/*
 * Reads the key algorithm for binary tokens from one value attribute, which is marked required and
 * has a default from SecurityCryptographyConfiguration.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System.Configuration;

	public class BinaryTokenKeyAlgorithmElement : ConfigurationElement
	{
		private ConfigurationProperty valueProperty = new ConfigurationProperty(SecurityCryptographyConfiguration.ValueAttributeName, typeof(string), SecurityCryptographyConfiguration.DefaultBinaryTokenKeyAlgorithm, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		public BinaryTokenKeyAlgorithmElement()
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
		internal string GetAlgorithm()
		{
			return (string)base[this.valueProperty];
		}
	}
}
