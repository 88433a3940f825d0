namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// Defines the different ways of verifying an X509 SecurityToken
	/// </summary>
	public enum VerificationMode
	{
		/// <summary>
		/// Verifies by checking that the token is signed by a trusted issuer
		/// </summary>
		TrustedPeopleOnly,
		/// <summary>
		/// Verifies by checking that the token has a valid chain
		/// </summary>
		ChainOnly,
		/// <summary>
		/// Verifies by first checking if the token is signed by a trusted issuer,
		/// and if that fails, by then checking that the chain is valid
		/// </summary>
		TrustedPeopleOrChain
	}
}
