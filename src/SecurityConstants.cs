/// <summary>Names of the WS-Security elements the security helpers check.</summary>
internal static class WSSecurityConstants
{
    public const string UsernameToken = "UsernameToken";
    public const string Namespace = SoapWsUtility.WSSE_Constants.NamespaceURI;
    public const string WsuNamespace = SoapWsUtility.WSU_Constants.NamespaceURI;
}

/// <summary>XML Encryption values of the SOAP messages.</summary>
internal static class SoapMessageConstants
{
    /// <summary>The Type of an xenc:EncryptedData that holds a whole element.</summary>
    public const string EncryptedTypeForElement = "http://www.w3.org/2001/04/xmlenc#Element";
}
