using System;

namespace BrimeTra.Licensing
{
	/// <summary>
	/// Defines the different types of licenses that can be put in the license file
	/// </summary>
	[Serializable]
	public enum LicenseType
	{
		/// <summary>
		/// Specifies that the license is an evaluation license.
		/// </summary>
		/// <remarks>In evaluation mode, the library will expire after the number of days specified in the ExpiryDate property of the license file.</remarks>
		Evaluation,
		/// <summary>
		/// Specifies that the license is a full license.
		/// </summary>
		/// <remarks>If this license type is used, the ExpiryDate property of the license file is ignored.</remarks>
		Licensed
	}
}
