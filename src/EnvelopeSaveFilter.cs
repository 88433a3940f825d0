/*
 * A SOAP filter that copies each processed envelope to up to three targets given at construction:
 * a stream, an XmlDocument and a file path. Any target that is null is skipped, and the pipeline
 * then continues with the envelope unchanged.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using System.IO;

internal sealed class EnvelopeSaveFilter: SoapFilter
{
    private readonly System.IO.Stream outputStream;

    private readonly System.String outputFile;

    private readonly System.Xml.XmlDocument outputDocument;

    public EnvelopeSaveFilter(System.String outputFile, System.IO.Stream outputStream, System.Xml.XmlDocument outputDocument)
    {
        this.outputStream = outputStream;
        this.outputFile = outputFile;
        this.outputDocument = outputDocument;
    }

    public override SoapFilterResult ProcessMessage(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        // Set before any save so that whitespace in the envelope is kept in every copy.
        envelope.PreserveWhitespace = true;
        if (outputStream != null)
        {
            envelope.Save(outputStream);
        }

        if (null != outputDocument)
        {
            System.IO.Stream buffer = new System.IO.MemoryStream();
            envelope.Save(buffer);
            // Saving leaves the buffer positioned at its end, so rewinding is needed or Load would
            // find no content.
            buffer.Seek(0, System.IO.SeekOrigin.Begin);
            outputDocument.Load(buffer);
        }

        if (outputFile != null)
        {
            envelope.Save(outputFile);
        }

        return SoapFilterResult.Continue;
    }
}
