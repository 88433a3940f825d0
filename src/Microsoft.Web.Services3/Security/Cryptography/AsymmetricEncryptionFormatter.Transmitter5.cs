using System.Security.Cryptography;

using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class that all asymmetric encryption formatters derive from
	/// </summary>
	public abstract class AsymmetricEncryptionFormatter : EncryptionFormatter
	{
		/// <summary>
		/// Sets the asymmetric key to use when encrypting or decrypting
		/// </summary>
		/// <param name="key">The key to use</param>
		public abstract void SetKey(AsymmetricAlgorithm key);
	}
}
