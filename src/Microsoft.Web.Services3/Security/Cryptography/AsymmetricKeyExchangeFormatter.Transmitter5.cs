using System.Security.Cryptography;

using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class that all asymmetric key exchange mechanisms derive from
	/// </summary>
	public abstract class AsymmetricKeyExchangeFormatter : KeyExchangeFormatter
	{
		/// <summary>
		/// Sets the asymmetric key to use when exchanging keys
		/// </summary>
		/// <param name="key">The key to use</param>
		public abstract void SetKey(AsymmetricAlgorithm key);
	}
}
