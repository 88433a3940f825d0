using System.Configuration;
using Microsoft.Web.Services3.Security.X509;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{

	/// <summary>
	/// Configuration element for the time tolerance in seconds.
	/// </summary>
	public class TimeToleranceConfigElement : ConfigurationElement
	{
		/// <summary>
		/// Seconds. The default 300 is five minutes (300 / 60). No validator is attached, so any
		/// int, including a negative one, is accepted.
		/// </summary>
		private ConfigurationProperty value = new ConfigurationProperty(ResourceStrings.GetString(862036046), typeof(int), 300, ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeToleranceConfigElement"/> class.
		/// </summary>		
		public TimeToleranceConfigElement()
		{
			this.properties.Add(this.value);
		}

		/// <summary>
		/// Configuration Element Properties
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		//internal implementation
		internal int GetToleranceSeconds()
		{
			return (int)this[this.value];
		}
	}

}
