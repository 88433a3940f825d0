/*
 * Replaces the contents of the XmlDocument given at construction with the first child of the SOAP
 * body each time a message passes, then lets processing continue.
 */
using System.Web.Services;
using System.Xml;
using Microsoft.Web.Services3;

internal sealed class SoapBodyCaptureFilter : SoapFilter
{

	private XmlDocument document;

	public SoapBodyCaptureFilter(XmlDocument document)
	{
		this.document = document;
	}

	public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
	{
		this.document.LoadXml(envelope.Body.FirstChild.OuterXml);
		return SoapFilterResult.Continue;
	}
}
