namespace Microsoft.Web.Services3.Security.X509
{
	/// <summary>
	/// Used to determine how the SKI value should be calculated
	/// </summary>
	public enum X509CertificateSkiMode
	{
		/// <summary>
		/// Calculates the SKI using the value of the PublicKey property of the certificate
		/// Compliant with KeyIdentifierType.RFC3280 SKI mode
		/// </summary>
		RFC3280,
		/// <summary>
		/// Calculates the SKI using CryptoApi
		/// Compliant with KeyIdentifierType.CAPI SKI mode
		/// </summary>
		CAPI,
		/// <summary>
		/// Uses the thumbprint of the certificate to calculate the SKI
		/// Compliant with KeyIdentifierType.ThumbprintSHA1 SKI mode
		/// </summary>
		ThumbprintSHA1,
		/// <summary>
		/// Uses the issuer name and serial number to calculate the SKI
		/// Compliant with KeyIdentifierType.IssuerSerial SKI mode
		/// </summary>
		IssuerSerial
	}
}
