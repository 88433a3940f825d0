/*
 * Holds string constants for XML digital signatures: algorithm identifiers, the Algorithm
 * attribute name, element local names, the namespace and the ds prefix. Signature processors
 * compare these values as exact strings, so changing one character leaves an algorithm or element
 * unrecognized.
 */
using System;

namespace Microsoft.Web.Services3.Security
{
    public static class XmlSignature
    {
        public static class AlgorithmURI
        {
            /// <summary>
            /// These four signature and digest URIs share the xmldsig namespace as their base, with
            /// a fragment naming the algorithm.
            /// </summary>
            public const string DSASHA1 = "http://www.w3.org/2000/09/xmldsig#dsa-sha1";
            public const string HMACSHA1 = "http://www.w3.org/2000/09/xmldsig#hmac-sha1";
            public const string RSASHA1 = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
            public const string SHA1 = "http://www.w3.org/2000/09/xmldsig#sha1";
            public const string Base64Transform = "http://www.w3.org/2000/09/xmldsig#base64";
            public const string EnvelopedSignatureTransform = "http://www.w3.org/2000/09/xmldsig#enveloped-signature";
            /// <summary>
            /// The canonicalization and transform URIs use other bases, so they cannot be built
            /// from NamespaceURI.
            /// </summary>
            public const string ExclusiveC14NTransform = "http://www.w3.org/2001/10/xml-exc-c14n#";
            public const string ExclusiveC14NWithCommentsTransform = "http://www.w3.org/2001/10/xml-exc-c14n#WithComments";
            public const string InclusiveC14NTransform = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
            public const string InclusiveC14NWithCommentsTransform = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments";
            public const string XPathTransform = "http://www.w3.org/TR/1999/REC-xpath-19991116";
            public const string XsltTransform = "http://www.w3.org/TR/1999/REC-xslt-19991116";
        }

        public static class AttributeNames
        {
            /// <summary>
            /// Names the attribute through which Transform, SignatureMethod and
            /// CanonicalizationMethod carry the URIs above.
            /// </summary>
            public const string Algorithm = "Algorithm";
        }

        public static class ElementNames
        {
            /// <summary>
            /// These are local names only. Pair them with NamespaceURI when looking up elements,
            /// because a bare name matches elements in any namespace.
            /// </summary>
            public const string KeyInfo = "KeyInfo";
            public const string KeyName = "KeyName";
            public const string Signature = "Signature";
            public const string SignatureMethod = "SignatureMethod";
            public const string SignedInfo = "SignedInfo";
            public const string Reference = "Reference";
            public const string Transform = "Transform";
            public const string CanonicalizationMethod = "CanonicalizationMethod";
            public const string SignatureValue = "SignatureValue";
            public const string Object = "Object";
        }

        /// <summary>
        /// Equals the base of the xmldsig# algorithm URIs above; for example, SHA1 is this value
        /// followed by sha1.
        /// </summary>
        public const string NamespaceURI = "http://www.w3.org/2000/09/xmldsig#";
        /// <summary>
        /// Only the conventional prefix; XML matching goes by NamespaceURI, not by prefix.
        /// </summary>
        public const string Prefix       = "ds";
    }
}
