using System.Security.Cryptography;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class for all symmetric key algorithms
	/// </summary>
	public abstract class SymmetricKeyAlgorithm : KeyAlgorithm
	{
		/// <summary>
		/// Sets/gets the key the algorithm will use
		/// </summary>
		public abstract SymmetricAlgorithm Key
		{
			get;
			set;
		}
		/// <summary>
		/// Sets/gets the key bytes the algorithm will use
		/// </summary>
		public abstract byte[] KeyBytes
		{
			// Raw-byte view of the key; since both Key and KeyBytes are settable, a caller may
			// supply the key through either.
			get;
			set;
		}
		/// <summary>
		/// Gets the size of the key the algorithm uses
		/// </summary>
		public abstract int KeySize
		{
			// Read-only, so there is no way to set the size apart from the key itself.
			get;
		}
		/// <summary>
		/// Generates a new, secure, random key
		/// </summary>
		public abstract void GenerateKey();
	}
}
