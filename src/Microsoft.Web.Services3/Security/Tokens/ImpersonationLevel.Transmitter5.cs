namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Defines the different impersonation levels available to a UsernameToken
	/// </summary>
	public enum ImpersonationLevel
	{
		/// <summary>
		/// The token could be used for identification only
		/// </summary>
		Identification,
		/// <summary>
		/// The token could be used for impersonation
		/// </summary>
		Impersonation,
		/// <summary>
		/// The token could be used for delegation, i.e. impersonated by multiple parties
		/// </summary>
		Delegation
	}
}
