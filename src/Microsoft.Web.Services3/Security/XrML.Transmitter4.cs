/*
 * Constants for XrML licenses: the license element and licenseId attribute names, the namespace
 * URI and the r prefix.
 */
namespace Microsoft.Web.Services3.Security
{
    public static class XrML
    {
        public static class AttributeNames
        {
            public const string LicenseId = "licenseId";
        }

        public static class ElementNames
        {
            public const string License = "license";
        }

        public const string NamespaceURI = "urn:mpeg:mpeg21:2003:01-REL-R-NS";
        public const string Prefix       = "r";
    }
}
