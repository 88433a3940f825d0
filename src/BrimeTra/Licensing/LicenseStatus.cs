namespace BrimeTra.Licensing
{
	/// <summary>
	/// Provides information about the current licensing situation.
	/// </summary>
	public enum LicenseStatus
	{
		/// <summary>
		/// The license file has not been checked yet. This automatically happens when a license file is loaded.
		/// </summary>
		NotChecked = 0,
		/// <summary>
		/// No license file exists. The library runs in evaluation mode.
		/// </summary>
		EvaluationMode = 1,
		/// <summary>
		/// The license file exists, but the evaluation period has run out.
		/// </summary>
		EvaluationExpired = 2,
		/// <summary>
		/// The license file exists and the licensing conditions are all met.
		/// </summary>
		Licensed = 3,
		/// <summary>
		/// The license file does not contain a digital signature.
		/// </summary>
		MissingSignature = 4,
		/// <summary>
		/// The license file contains a digital signature that does not match.
		/// </summary>
		InvalidSignature = 5,
		/// <summary>
		/// A license file was specified, but it was not found in the specified location.
		/// </summary>
		LicenseFileNotFound = 6,
		/// <summary>
		/// The license file is corrupt.
		/// </summary>
		InvalidLicenseFile = 7,
	}
}
