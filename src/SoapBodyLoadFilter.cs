/*
 * A SOAP filter that loads the first child node of each envelope's Body into the target document,
 * replacing that document's previous content, and then lets processing continue.
 */
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

internal sealed class SoapBodyLoadFilter: SoapFilter
{
    private System.Xml.XmlDocument document;

    public SoapBodyLoadFilter(System.Xml.XmlDocument target)
    {
        document = target;
    }

    public override SoapFilterResult ProcessMessage(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        document.LoadXml(envelope.Body.FirstChild.OuterXml);
        return SoapFilterResult.Continue;
    }
}
