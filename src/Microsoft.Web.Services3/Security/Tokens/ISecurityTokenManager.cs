using System;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Defines the core functionality of a class that manages security tokens of a certain type
	/// </summary>
	public interface ISecurityTokenManager
	{
		/// <summary>
		/// Gets the String value indicating the type of security token this class manages
		/// </summary>
		string TokenType { get; }
		/// <summary>
		/// Gets/sets the key algorithm to use by default
		/// </summary>
		string DefaultKeyAlgorithm { get; set; }
		/// <summary>
		/// Loads a token from XML
		/// </summary>
		/// <param name="element">The xml representing the token</param>
		/// <returns>A security token loaded from the xml</returns>
		SecurityToken LoadTokenFromXml(XmlElement element);
		/// <summary>
		/// Loads a token from a KeyInfoClause
		/// </summary>
		/// <param name="keyInfo">The keyinfo representing the token</param>
		/// <returns>A security token loaded from the xml</returns>
		SecurityToken LoadTokenFromKeyInfo(System.Security.Cryptography.Xml.KeyInfo keyInfo);
		/// <summary>
		/// Verifies that a token has the correct form, signatures etc.
		/// </summary>
		/// <param name="token">The token to verify</param>
		void VerifyToken(SecurityToken token);
		/// <summary>
		/// Caches a security token
		/// </summary>
		/// <param name="token">The token to cache</param>
		void CacheSecurityToken(SecurityToken token);

		/// <summary>
		/// Removed a security token from its cache
		/// </summary>
		/// <param name="token">The token to cache</param>
		void RemoveSecurityTokenFromCache(SecurityToken token);
	}
}
