using Microsoft.Web.Services3;

namespace Microsoft.Web.Services3.Security
{
	/// <summary>
	/// A class holding the WSE specific elements of the XrML namespace
	/// </summary>
	public static class XrML
	{
		/// <summary>
		/// The namespace URI for XrML
		/// </summary>
		public const string NamespaceURI = "urn:mpeg:mpeg21:2003:01-REL-R-NS";
		/// <summary>
		/// The default namespace prefix to use for XrML
		/// </summary>
		public const string Prefix = "r";

		/// <summary>
		/// A class holding the XrML namespace element names
		/// </summary>
		public static class ElementNames
		{
			/// <summary>
			/// The root element of a license
			/// </summary>
			public const string License = "license";
		}
		/// <summary>
		/// A class holding the XrML namespace attribute names
		/// </summary>
		public static class AttributeNames
		{
			/// <summary>
			/// The licenseId attribute
			/// </summary>
			public const string LicenseId = "licenseId";
		}
	}
}
