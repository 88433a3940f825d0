// Stands in for WSE 3.0 (Microsoft.Web.Services3): the SOAP message as an XmlDocument, on System.Xml.
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3
{
    public class SoapEnvelope : Microsoft.Web.Services3.Mime.XopDocument
    {
        private bool processed, createFault = true;

        public SoapEnvelope() : this(SoapProtocolVersion.Soap11) { }
        /// <summary>An empty Envelope element of the given SOAP version.</summary>
        public SoapEnvelope(SoapProtocolVersion version)
        {
            PreserveWhitespace = true;
            Soap soap = version == SoapProtocolVersion.Soap12 ? (Soap)SoapHelper.Soap12 : SoapHelper.Soap11;
            AppendChild(CreateElement(soap.Prefix, "Envelope", soap.NamespaceURI));
        }

        /// <summary>A fault message: the Body holds the SOAP fault the exception stands for.</summary>
        public SoapEnvelope(System.Exception fault, System.Uri actor, SoapProtocolVersion version) : this(version)
        {
            if (fault == null) throw new System.ArgumentNullException("fault");
            Envelope.AppendChild(CreateBody()).AppendChild(CurrentSoap.GetFaultXml(this, fault, actor == null ? null : actor.ToString()));
        }

        /// <summary>A document on this context (a new one when null); when empty it holds no Envelope yet, to be loaded or written whole.</summary>
        public SoapEnvelope(SoapProtocolVersion version, SoapContext context, bool empty) : this(version)
        {
            if (empty) RemoveAll();
            if (context != null) { SetContext(context); context.SetEnvelope(this); }
        }

        /// <summary>Writes the message in its Encoding (the client's RequestEncoding), not only UTF-8.</summary>
        public override void Save(System.IO.Stream outStream)
        {
            using (XmlWriter writer = XmlWriter.Create(outStream, new XmlWriterSettings { Encoding = Encoding, CloseOutput = false, NewLineHandling = NewLineHandling.None })) Save(writer);
        }

        /// <summary>The security header the last security filter wrote or read.</summary>
        public Microsoft.Web.Services3.Security.Security Security { get; set; }
        private SoapContext context;
        public SoapContext Context { get { return context ?? (context = new SoapContext(this)); } }
        internal void SetContext(SoapContext value) { context = value; }
        public Soap CurrentSoap { get { return DocumentElement != null && DocumentElement.NamespaceURI == SoapHelper.Soap12.NamespaceURI ? (Soap)SoapHelper.Soap12 : SoapHelper.Soap11; } }
        public SoapProtocolVersion SoapVersion { get { return CurrentSoap.SoapVersion; } }
        public bool Processed { get { return processed; } }
        public void SetProcessed(bool value) { processed = value; }
        /// <summary>Whether a failure in processing this message is answered with a fault envelope.</summary>
        internal void SetCreateFault(bool value) { createFault = value; }

        public XmlElement Envelope { get { return DocumentElement; } }
        public XmlElement Header { get { return Child("Header"); } }
        public XmlElement Body { get { return Child("Body"); } }
        /// <summary>The Fault element the Body holds when the message is a SOAP fault; null otherwise.</summary>
        public XmlElement Fault { get { return Body == null ? null : Body.SelectSingleNode("*[local-name()='Fault' and namespace-uri()='" + Envelope.NamespaceURI + "']") as XmlElement; } }

        public XmlElement CreateHeader()
        {
            XmlElement header = Header;
            if (header != null) return header;
            header = CreateElement(Envelope.Prefix, "Header", Envelope.NamespaceURI);
            return (XmlElement)Envelope.PrependChild(header);
        }

        /// <summary>A new Body element in the envelope's namespace; the caller appends it.</summary>
        public XmlElement CreateBody() { return CreateElement(Envelope.Prefix, "Body", Envelope.NamespaceURI); }

        /// <summary>A reader on the Header element; null when there is none.</summary>
        public XmlReader GetHeaderReader() { return ReaderOn(Header); }
        /// <summary>A reader on the Body element; null when there is none.</summary>
        public XmlReader GetBodyReader() { return ReaderOn(Body); }
        /// <summary>A writer appending to the Header element, made when missing.</summary>
        public XmlWriter GetHeaderWriter() { return ContentWriter(CreateHeader()); }
        /// <summary>A writer appending to the Body element, made when missing.</summary>
        public XmlWriter GetBodyWriter() { return ContentWriter(Body ?? (XmlElement)Envelope.AppendChild(CreateBody())); }
        public void RemoveHeader(XmlElement header) { if (header != null && header.ParentNode != null) header.ParentNode.RemoveChild(header); }

        /// <summary>A writer of an element's content: the start and end of a document (XmlSerializer writes them) are left out.</summary>
        private static XmlWriter ContentWriter(XmlElement e) { return new TrackingXmlWriter(e.CreateNavigator().AppendChild(), true, false); }

        private static XmlReader ReaderOn(XmlElement e)
        {
            if (e == null) return null;
            XmlReader r = new XmlNodeReader(e);
            r.MoveToContent();
            return r;
        }

        private XmlElement Child(string name)
        {
            if (DocumentElement == null) return null;
            foreach (XmlNode n in DocumentElement.ChildNodes)
                if (n is XmlElement && n.LocalName == name && n.NamespaceURI == DocumentElement.NamespaceURI) return (XmlElement)n;
            return null;
        }
    }
}
