using System.Configuration;
using Microsoft.Web.Services3.Security.Tokens;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// The <StatefulSCTConfiguration> element. This section is used to indicate if the Token Issuer is going to issue stateful (or stateless) SCTs.
	/// </summary>
	public class StatefulSCTConfiguration : ConfigurationElement
	{
		/// <summary>
		/// An entry that includes this element must set the attribute. Otherwise the default of
		/// true makes issued SCTs stateful.
		/// </summary>
		private ConfigurationProperty sctStateful = new ConfigurationProperty(ResourceStrings.GetString(862036013), typeof(bool), true, ConfigurationPropertyOptions.IsRequired);

		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="StatefulSCTConfiguration"/> class.
		/// </summary>
		public StatefulSCTConfiguration()
		{
			this.properties.Add(this.sctStateful);
		}

		/// <summary>
		/// Gets the properties of the configuration element
		/// </summary>
		/// <value>The properties.</value>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is stateful.
		/// </summary>
		/// <value><c>true</c> if this instance is stateful; otherwise, <c>false</c>.</value>
		public bool Enabled
		{
			// Unboxes the stored bool; the property is typed bool, so the cast matches.
			get { return (bool)this[this.sctStateful]; }
		}


	}
}
