using System.Configuration;
using Microsoft.Web.Services3.Security.X509;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{

	/// <summary>
	/// Configuration element for the time to live in seconds.
	/// </summary>
	public class TtlInSecondsConfigElement : ConfigurationElement
	{
		/// <summary>
		/// Seconds. The default 14400 is four hours (14400 / 3600), and the validator below checks
		/// each configured value.
		/// </summary>
		private ConfigurationProperty value = new ConfigurationProperty(ResourceStrings.GetString(862036046), typeof(int), 14400, null, new TtlInSecondsValidationAttribute(), ConfigurationPropertyOptions.IsRequired);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="TtlInSecondsConfigElement"/> class.
		/// </summary>		
		public TtlInSecondsConfigElement()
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

		////internal implementation

		internal int GetTtlSeconds()
		{
			return (int)this[this.value];
		}


		#region TtlInSecondsValidationAttribute
		/// <summary>
		/// Validates the time to live value.
		/// </summary>
		public class TtlInSecondsValidationAttribute : ConfigurationValidatorBase
		{

			/// <summary>
			/// Determines whether the specified value can be validated.
			/// </summary>
			/// <param name="value">The int value.</param>
			public override void Validate(object value)
			{
				int ttlvalue = (int)value;
				// Zero and every positive value pass, and -1 is the one negative value allowed.
				// For example, -1 passes and -2 throws.
				if (ttlvalue < 0 && ttlvalue != -1)
				{
					throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862056047), new object[] { ttlvalue }));
				}

			}

			/// <summary>
			/// Determines whether the configuration value can be validated.
			/// </summary>
			/// <param name="type">Type to be validated for configuration.</param>
			/// <returns>Returns whether the type given by type is of Int32 type.</returns>
			public override bool CanValidate(System.Type type)
			{
				// Only Int32 values are validated. The cast in Validate relies on this.
				return type == typeof(int);
			}
		}
		#endregion        
	}
}
