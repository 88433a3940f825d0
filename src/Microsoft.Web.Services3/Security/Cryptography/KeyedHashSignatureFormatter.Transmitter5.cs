using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class that all keyed has signature formatters derive from
	/// </summary>
	public abstract class KeyedHashSignatureFormatter : SignatureFormatter
	{
		/// <summary>
		/// Sets/gets the key to use when signing
		/// </summary>
		public abstract byte[] Key { get; set; }
	}
}
