using System.IO;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security.Cryptography
{
	/// <summary>
	/// The abstract base class that all signature formatters derive from
	/// </summary>
	public abstract class SignatureFormatter
	{
		/// <summary>
		/// Generates a signature for the given data
		/// </summary>
		/// <param name="data">The data to sign</param>
		/// <returns>A signaute for the given data</returns>
		public abstract byte[] Sign(byte[] data);
		/// <summary>
		/// Generates a signature for the given data
		/// </summary>
		/// <param name="data">The data to sign</param>
		/// <returns>A signaute for the given data</returns>
		public abstract byte[] Sign(Stream data);
		/// <summary>
		/// Verifies that a given signature matches the data
		/// </summary>
		/// <param name="signature">The signatre to check</param>
		/// <param name="data">The data to check the signature against</param>
		public abstract bool Verify(byte[] signature, byte[] data);
		/// <summary>
		/// Verifies that a given signature matches the data
		/// </summary>
		/// <param name="signature">The signatre to check</param>
		/// <param name="data">The data to check the signature against</param>
		public abstract bool Verify(byte[] signature, Stream data);
		/// <summary>
		/// Gets the URI that identifies the signature algorithm used
		/// </summary>
		public abstract string AlgorithmURI { get; }
	}
}
