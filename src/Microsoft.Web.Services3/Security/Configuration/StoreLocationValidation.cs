using System;
using System.Configuration;
using Microsoft.Web.Services3.Security.X509;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// This class validates the storeLocation element of X509 configuration.
	/// </summary>
	public class StoreLocationValidation : ConfigurationValidatorBase
	{
		/// <summary>
		/// Gets the validity of the configuration value.
		/// </summary>
		/// <param name="value">Configuration value.</param>
		public override void Validate(object value)
		{
			string checkLocation = value as string;

			// Exact, case-sensitive match against the two names GetStoreLocation in
			// X509Configuration maps. A non-string value arrives as null.
			if (checkLocation != ResourceStrings.GetString(862056171) && checkLocation != ResourceStrings.GetString(862056185))
			{
				throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862056134), new object[] { checkLocation }));
			}
		}

		/// <summary>
		/// Determines whether the configuration value can be validated.
		/// </summary>
		/// <param name="type">Type to be validated for configuration.</param>
		/// <returns>Returns whether the type given by type is of string type.</returns>
		public override bool CanValidate(Type type)
		{
			return type == typeof(string);
		}
	}
}
