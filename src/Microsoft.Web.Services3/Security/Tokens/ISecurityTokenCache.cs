using System.Collections;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Defines a cache that stores security tokens using a specified key
	/// </summary>
	public interface ISecurityTokenCache : System.Collections.IEnumerable
	{
		/// <summary>
		/// Occurs when the list of tokens changes
		/// </summary>
		event System.EventHandler Changed;
		/// <summary>
		/// Gets a value indicating whether the cache is synchronized
		/// </summary>
		bool IsSynchronized
		{
			// When this is false, callers must lock SyncRoot around enumeration and around
			// compound steps such as Contains followed by Add.
			get;
		}
		/// <summary>
		/// Gets an object used to synchronize access to the cache
		/// </summary>
		object SyncRoot
		{
			// Use this object, not the cache instance, as the lock target so every caller agrees
			// on one lock.
			get;
		}
		/// <summary>
		/// Gets the token using the specified identifier
		/// </summary>
		SecurityToken this[string identifier]
		{
			// The indexer is get-only; the only way to store a token is Add.
			get;
		}
		/// <summary>
		/// Adds a token using the specified identifier
		/// </summary>
		/// <param name="identifier">The identifier</param>
		/// <param name="token">The token</param>
		void Add(string identifier, SecurityToken token);
		/// <summary>
		/// Clears all tokens from the token cache
		/// </summary>
		void Clear();
		/// <summary>
		/// Indicates whether the token cache contains a token for the specified identifier
		/// </summary>
		/// <param name="identifier">The key to check for</param>
		/// <returns>True if the token cache contains a token with that identifier, false otherwise</returns>
		bool Contains(string identifier);
		/// <summary>
		/// Remove the security token with the specified identifier from the cache
		/// </summary>
		/// <param name="identifier">The identifier of the token to remove</param>
		void Remove(string identifier);
	}
}
