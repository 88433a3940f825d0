using System.Security.Cryptography;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class that all asymmetric signature formatters derive from
	/// </summary>
	public abstract class AsymmetricSignatureFormatter : SignatureFormatter
	{
		/// <summary>
		/// Sets/gets the key to use when signing
		/// </summary>
		public abstract AsymmetricAlgorithm Key { get; set; }
	}
}
