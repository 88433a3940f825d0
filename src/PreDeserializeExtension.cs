/*
 * Holds two SOAP pipeline hooks. PreDeserializeExtension is an ASMX SoapExtension that casts each
 * message to SoapServerMessage and passes it to its HeaderProcessor only at the BeforeDeserialize
 * stage. SoapMessageDumper is a WSE SoapFilter that can swap part of a copy of the envelope for
 * replacement XML, then writes the result to a stream, into a capture document and to a file
 * target, and always lets processing continue.
 */
#pragma warning disable
using System.Web.Services.Protocols;

internal sealed class PreDeserializeExtension : SoapExtension
{
    HeaderProcessor processor;

    public PreDeserializeExtension(HeaderProcessor headerProcessor)
    {
        processor = headerProcessor;
    }

    public override void ProcessMessage(SoapMessage message)
    {
        // The direct cast throws InvalidCastException for client-side messages, so this extension
        // works only on the server.
        SoapServerMessage serverMessage = (SoapServerMessage)message;
        if (serverMessage.Stage == SoapMessageStage.BeforeDeserialize)
        {
            processor.alr(serverMessage);
        }
    }

    public override object GetInitializer(System.Type serviceType)
    {
        // No per-service or per-method state is created, so Initialize receives null and has
        // nothing to set.
        return null;
    }

    public override object GetInitializer(
  System.Web.Services.Protocols.LogicalMethodInfo methodInfo,
  System.Web.Services.Protocols.SoapExtensionAttribute attribute)
    {
        return null;
    }

    public override void Initialize(object initializer)
    {
    }
}

internal sealed class SoapMessageDumper : Microsoft.Web.Services3.SoapFilter
{
    private readonly System.IO.Stream dumpStream;
    private readonly string dumpTarget;
    private readonly System.Xml.XmlDocument captureDocument;
    private readonly System.Xml.XmlDocument replacementDocument;

    public SoapMessageDumper(System.Xml.XmlDocument replacement, string target, System.IO.Stream stream, System.Xml.XmlDocument capture)
    {
        dumpStream = stream;
        dumpTarget = target;
        captureDocument = capture;
        replacementDocument = replacement;
    }

    public override Microsoft.Web.Services3.SoapFilterResult ProcessMessage(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        envelope.PreserveWhitespace = true;
        Microsoft.Web.Services3.SoapEnvelope working;
        // The replacement is applied to a fresh copy, so the envelope that continues down the
        // pipeline keeps its original content and only the dumped output carries the replacement.
        if (replacementDocument != null)
        {
            working = new Microsoft.Web.Services3.SoapEnvelope();
            working.PreserveWhitespace = true;
            working.LoadXml(envelope.OuterXml);
            ReplaceContent(working, replacementDocument);
        }
        else
        {
            working = envelope;
        }

        working.PreserveWhitespace = true;
        // Each output is independent: any mix of stream, capture document and file can be active,
        // and all of them get the same XML.
        if (dumpStream != null)
        {
            working.Save(dumpStream);
        }

        if (captureDocument != null)
        {
            // Saving into a MemoryStream and rewinding to position 0 lets captureDocument load the
            // serialized form; without the rewind, Load would start at the end of the data.
            System.IO.Stream buffer = new System.IO.MemoryStream();
            try
            {
                working.Save(buffer);
                buffer.Position = 0;
                captureDocument.Load(buffer);
            }
            finally
            {
                buffer.Dispose();
            }
        }

        if (dumpTarget != null)
        {
            SoapDumper.SaveToFile(working, dumpTarget);
        }

        return Microsoft.Web.Services3.SoapFilterResult.Continue;
    }

    private static void ReplaceContent(System.Xml.XmlDocument document, System.Xml.XmlDocument replacement)
    {
        if (document == null || replacement == null)
        {
            return;
        }

        // The first element of the first list is removed, and the parent of the first anchor
        // element is given the replacement's first child; if either list is empty, the document is
        // left unchanged.
        System.Xml.XmlNodeList removed = document.GetElementsByTagName(StringDecryptor.ResolveString(1891785017), StringDecryptor.ResolveString(1891774059));
        System.Xml.XmlNodeList anchors = document.GetElementsByTagName(StringDecryptor.ResolveString(1891780259), StringDecryptor.ResolveString(1891774059));
        if (removed != null)
        {
            if (removed.Count > 0 && anchors != null && anchors.Count > 0)
            {
                removed[0].ParentNode.RemoveChild(removed[0]);
                // InnerXml replaces every child of the anchor's parent, not just the anchor
                // itself.
                anchors[0].ParentNode.InnerXml = replacement.FirstChild.OuterXml;
            }
        }
    }
}
