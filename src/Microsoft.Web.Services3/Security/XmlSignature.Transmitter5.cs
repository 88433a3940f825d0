using System;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.X509;

namespace Microsoft.Web.Services3.Security
{
	/// <summary>
	/// A class holding the WSE specific elements of the XML signature namespace
	/// </summary>
	public static class XmlSignature
	{
		/// <summary>
		/// The namespace URI for XML signatures
		/// </summary>
		public const string NamespaceURI = "http://www.w3.org/2000/09/xmldsig#";
		/// <summary>
		/// The default namespace prefix to use for XML signatures
		/// </summary>
		public const string Prefix = "ds";

		/// <summary>
		/// A class holding the XML signature namespace algorithm URIs
		/// </summary>
		public static class AlgorithmURI
		{
			/// <summary>
			/// Algorithm URIs are matched as exact strings, so keep them character for character:
			/// no case change, no trailing slash.
			/// </summary>
			public const string DSASHA1 = "http://www.w3.org/2000/09/xmldsig#dsa-sha1";
			/// <summary>
			/// HMAC-SHA1 is keyed with a shared secret, which matches the byte[] key of
			/// KeyedHashSignatureFormatter. RSA-SHA1 and DSA-SHA1 need an asymmetric key instead.
			/// </summary>
			public const string HMACSHA1 = "http://www.w3.org/2000/09/xmldsig#hmac-sha1";
			public const string RSASHA1 = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
			/// <summary>
			/// The URI for the SHA1 digest algorithm
			/// </summary>
			public const string SHA1 = "http://www.w3.org/2000/09/xmldsig#sha1";
			/// <summary>
			/// This is a transform, not a digest or signature method: the referenced content is
			/// base64-decoded before digesting.
			/// </summary>
			public const string Base64Transform = "http://www.w3.org/2000/09/xmldsig#base64";
			/// <summary>
			/// The URI to indicate that the enveloped signature transform shoudl be applied
			/// when performing digest calculations
			/// </summary>
			public const string EnvelopedSignatureTransform = "http://www.w3.org/2000/09/xmldsig#enveloped-signature";
			/// <summary>
			/// The URI for exclusive canonicalization
			/// </summary>
			public const string ExclusiveC14NTransform = "http://www.w3.org/2001/10/xml-exc-c14n#";
			/// <summary>
			/// The WithComments variant keeps XML comments in the canonical form, so editing a
			/// comment changes the digest. The plain variant drops them.
			/// </summary>
			public const string ExclusiveC14NWithCommentsTransform = "http://www.w3.org/2001/10/xml-exc-c14n#WithComments";
			/// <summary>
			/// The URI used for inclusive XML canonicalization
			/// </summary>
			public const string InclusiveC14NTransform = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
			/// <summary>
			/// Inclusive canonicalization uses the TR path form, unlike the exclusive URIs under
			/// 2001/10, so the two families cannot be built from a shared prefix.
			/// </summary>
			public const string InclusiveC14NWithCommentsTransform = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments";
			/// <summary>
			/// Identifiers for the XPath and XSLT transforms. Both point at W3C recommendation
			/// paths rather than the xmldsig namespace.
			/// </summary>
			public const string XPathTransform = "http://www.w3.org/TR/1999/REC-xpath-19991116";
			public const string XsltTransform = "http://www.w3.org/TR/1999/REC-xslt-19991116";
		}

		/// <summary>
		/// A class holding the XML signature namespace attribute names
		/// </summary>
		public static class AttributeNames
		{
			/// <summary>
			/// The Algorithm attribute
			/// </summary>
			public const string Algorithm = "Algorithm";
		}
		/// <summary>
		/// A class holding the XML signature namespace element names
		/// </summary>
		public static class ElementNames
		{
			/// <summary>
			/// The root element of the KeyInfo structure
			/// </summary>
			public const string KeyInfo = "KeyInfo";
			/// <summary>
			/// The root element of the KeyName structure
			/// </summary>
			public const string KeyName = "KeyName";
			/// <summary>
			/// The root element of the Signature structure
			/// </summary>
			public const string Signature = "Signature";
			/// <summary>
			/// The root element of the SignatureMethod structure
			/// </summary>
			public const string SignatureMethod = "SignatureMethod";
			/// <summary>
			/// The root element of the SignedInfo structure
			/// </summary>
			public const string SignedInfo = "SignedInfo";
			/// <summary>
			/// The root element of the Reference structure
			/// </summary>
			public const string Reference = "Reference";
			/// <summary>
			/// The root element of the Transform structure
			/// </summary>
			public const string Transform = "Transform";
			/// <summary>
			/// The root element of the CanonicalizationMethod structure
			/// </summary>
			public const string CanonicalizationMethod = "CanonicalizationMethod";
			/// <summary>
			/// The root element of the SignatureValue structure
			/// </summary>
			public const string SignatureValue = "SignatureValue";
			/// <summary>
			/// The root element of the Object structure
			/// </summary>
			public const string Object = "Object";
		}
	}
}
