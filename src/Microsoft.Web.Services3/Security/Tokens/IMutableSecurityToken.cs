namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Defines a security token that can be put into a cache and mutated
	/// </summary>
	public interface IMutableSecurityToken
	{
		/// <summary>
		/// Mutates the token
		/// </summary>
		void Mutate();

		/// <summary>
		/// Clones the token
		/// </summary>
		/// <returns>A clone of the token</returns>
		IMutableSecurityToken Clone();
	}
}
