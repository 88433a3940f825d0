using System.Configuration;

namespace Microsoft.Web.Services3.Security.Configuration
{

	/// <summary>
	/// Represents a formatter collection.
	/// </summary>	
	public class SignatureFormatterCollection : FormatterCollection
	{
		/// <summary>
		/// Gets or sets a bool indicating if an exception should be thrown if a duplicate element is added
		/// </summary>
		/// <value>Returns false always, since addition of duplicate elements does not cause a problem</value>
		protected override bool ThrowOnDuplicate
		{
			// Duplicate formatter entries are accepted without an exception.
			get { return false; }
		}

	}
}
