using System.Web.Services.Protocols;

internal sealed partial class FramedSoapFormatter
{
    /// <summary>The message goes in DIME framing records, whatever the SOAP version.</summary>
    string Microsoft.Web.Services3.Messaging.ISoapFormatter.GetContentType(SoapProtocolVersion version)
    {
        return "application/dime";
    }
}
