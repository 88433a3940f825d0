/// <summary>
/// Rewrites the Created and Expires values of the wsu Timestamp in an outgoing SOAP header into a
/// fixed UTC text form with millisecond precision and a trailing Z, formatted with the invariant
/// culture, then lets processing continue. A missing element is left untouched.
/// </summary>
internal sealed class PlainOutputFilter : Microsoft.Web.Services3.SoapFilter
{
    public override Microsoft.Web.Services3.SoapFilterResult ProcessMessage(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        System.Xml.XmlNamespaceManager xmlNamespaceManager = new System.Xml.XmlNamespaceManager(envelope.NameTable);
        xmlNamespaceManager.AddNamespace("wsu", "http://schemas.xmlsoap.org/ws/2002/07/utility");
        xmlNamespaceManager.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
        FormatTimestamp("//soap:Envelope/soap:Header/wsu:Timestamp/wsu:Expires", envelope, xmlNamespaceManager);
        FormatTimestamp("//soap:Envelope/soap:Header/wsu:Timestamp/wsu:Created", envelope, xmlNamespaceManager);
        return Microsoft.Web.Services3.SoapFilterResult.Continue;
    }
    private static void FormatTimestamp(string xpath, System.Xml.XmlNode root, System.Xml.XmlNamespaceManager namespaceManager)
    {
        System.Xml.XmlNode xmlNode = root.SelectSingleNode(xpath, namespaceManager);
        if (xmlNode != null)
        {
            // XmlConvert parses the existing text as UTC; text it cannot parse throws
            // FormatException out of ProcessMessage.
            xmlNode.InnerText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-ddTHH:mm:ss.fffZ}", System.Xml.XmlConvert.ToDateTime(xmlNode.InnerText, System.Xml.XmlDateTimeSerializationMode.Utc));
        }
    }
}
