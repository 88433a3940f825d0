/*
 * The only filter this assertion creates is on the client input side. Each call makes a new
 * SoapCaptureFilter with the path, stream and XmlDocument given here. That filter saves the
 * envelope to the stream, loads it into the document and writes it to the file, skipping any
 * target that is null.
 */
using System.Xml;
using System.IO;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3;

/// <summary>
/// Policy assertion that installs a client input filter
/// capturing the incoming envelope.
/// </summary>
internal sealed class SoapCaptureAssertion: Microsoft.Web.Services3.Design.PolicyAssertion
{
	private readonly Stream rawInputStream_;
	private readonly string outputPath_;
	private readonly XmlDocument rawInputXmlDocument_;

	public SoapCaptureAssertion(string outputPath, Stream rawInputStream, XmlDocument rawInputXmlDocument)
	{
		this.outputPath_ = outputPath;
		this.rawInputStream_ = rawInputStream;
		this.rawInputXmlDocument_ = rawInputXmlDocument;
	}

	public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
	{
		// Every filter made here shares the same stream and XmlDocument instances, so each later
		// response is written to the same targets.
		return new SoapCaptureFilter(this.outputPath_, this.rawInputStream_, this.rawInputXmlDocument_);
	}

	public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
	{
		// Returning null leaves this direction without a filter, as for both service directions.
		return null;
	}

	public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
	{
		return null;
	}

	public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
	{
		return null;
	}



}
