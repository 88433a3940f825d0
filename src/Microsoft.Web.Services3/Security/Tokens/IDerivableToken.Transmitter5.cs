using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Marks a token as being derivable
	/// </summary>
	public interface IDerivableToken
	{
		/// <summary>
		/// Gets the raw key bytes for the token
		/// </summary>
		byte[] KeyBytes { get; }
	}
}
