using System.IO;
using System.Xml;
using Microsoft.Web.Services3;

/// <summary>
/// A pass-through SoapFilter that puts the stream XML into
/// an arbitrary XmlDocument.
/// </summary>
internal sealed class SoapCaptureFilter: SoapFilter
{
	private readonly Stream rawInputStream_;
	private readonly string outputPath_;
	private readonly XmlDocument rawInputXmlDocument_;

	public SoapCaptureFilter(string outputPath, Stream rawInputStream, XmlDocument rawInputXmlDocument)
	{
		this.rawInputStream_ = rawInputStream;
		this.outputPath_ = outputPath;
		this.rawInputXmlDocument_ = rawInputXmlDocument;
	}

	public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
	{

		// ensure that any Whitespace is preserved
		envelope.PreserveWhitespace = true;

		// Each non-null target receives its own full copy of the envelope.
		if (rawInputStream_ != null)
		{
			// dump the whole thing into the raw input stream ...
			envelope.Save(rawInputStream_);
		}
		if (rawInputXmlDocument_ != null)
		{
			// dump the whole thing into the raw input xml document ...
			using (MemoryStream content = new MemoryStream())
			{
				envelope.Save(content);
				// Rewind before loading, or the reader would start at the end of the saved data.
				content.Position = 0;
				rawInputXmlDocument_.Load(content);
			}
		}

		// write the whole envelope to the given file ...
		if (outputPath_ != null)
		{
			XmlDocumentExtensions.SaveToFile(envelope, outputPath_);
		}

		// Lets processing continue to the next filter after capturing.
		return SoapFilterResult.Continue;
		
	}
}
