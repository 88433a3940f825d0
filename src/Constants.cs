/// <summary>
/// Namespaces of the WS-Security extension (wsse) and utility (wsu) schemas.
/// </summary>
internal static class Constants {
    internal const string wsseNS = SoapWsUtility.WSSE_Constants.NamespaceURI;
    internal const string wsuNS = SoapWsUtility.WSU_Constants.NamespaceURI;
}
