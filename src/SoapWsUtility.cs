/// <summary>Names of the WS-Security utility (wsu) and extension (wsse) schemas, and of the SOAP envelope, that the security filters look for.</summary>
internal static class SoapWsUtility
{
    internal static class WSU_Constants
    {
        public const string Prefix = "wsu";
        public const string NamespaceURI = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        public const string NamespaceURI_SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        internal static class Elements
        {
            public const string Body = "Body";
            public const string Timestamp = "Timestamp";
        }
    }

    internal static class WSSE_Constants
    {
        public const string Prefix = "wsse";
        public const string NamespaceURI = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string Prefix_2004_01 = "wsse2004";
        public const string NamespaceURI_2004_01 = NamespaceURI;
        public const string Prefix_2003_06 = "wsse2003";
        public const string NamespaceURI_2003_06 = "http://schemas.xmlsoap.org/ws/2003/06/secext";
        public const string Prefix_2002_07 = "wsse2002";
        public const string NamespaceURI_2002_07 = "http://schemas.xmlsoap.org/ws/2002/07/secext";
    }
}
