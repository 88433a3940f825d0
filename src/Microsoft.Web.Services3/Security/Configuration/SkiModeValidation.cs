using System;
using System.Configuration;
using Microsoft.Web.Services3.Security.X509;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// This class validates the skiMode element of X509 configuration.
	/// </summary>
	public class SkiModeValidation : ConfigurationValidatorBase
	{

		/// <summary>
		/// Gets the validity of the configuration value.
		/// </summary>
		/// <param name="value">Configuration value.</param>
		public override void Validate(object value)
		{
			// A value that is not a string becomes null here and is compared as null.
			string checkSki = value as string;

			// Comparisons are exact and case-sensitive. These names must stay in step with
			// GetSkiMode in X509Configuration, where any name it does not map falls back to
			// ThumbprintSHA1.
			if ((checkSki != ResourceStrings.GetString(862056281)) && (checkSki != ResourceStrings.GetString(862056100)) && (checkSki != ResourceStrings.GetString(862056121)) && (checkSki != ResourceStrings.GetString(862056075)))
			{
				throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862056088), new object[] { checkSki }));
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
