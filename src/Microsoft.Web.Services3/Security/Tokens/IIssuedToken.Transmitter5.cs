using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Marks a token as being an issued token
	/// </summary>
	public interface IIssuedToken
	{
		/// <summary>
		/// Gets or sets the lifetime of the issued token
		/// </summary>
		LifeTime LifeTime { get; set; }

		/// <summary>
		/// Gets or sets the endpoint the token applieds to
		/// </summary>
		AppliesTo AppliesTo { get; set; }

		/// <summary>
		/// Gets or sets the enddpoint that issued this token
		/// </summary>
		EndpointReference TokenIssuer { get; set; }

		/// <summary>
		/// Gets or sets the security token used to proof as the recipient of the issued token
		/// </summary>
		RequestedProofToken ProofToken { get; set; }

		/// <summary>
		/// Gets or sets the base token used to represent the issued token
		/// </summary>
		SecurityToken BaseToken { get; set; }

		/// <summary>
		/// Gets the SecurityTokenCollection of tokens the issued token supports
		/// </summary>
		SecurityTokenCollection SupportingTokens { get; }
	}
}
