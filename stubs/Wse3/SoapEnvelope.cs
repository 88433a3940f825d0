// Stands in for WSE 3.0 (Microsoft.Web.Services3): the SOAP message as an XmlDocument, on System.Xml.
using System.Xml;

namespace Microsoft.Web.Services3
{
    public class SoapEnvelope : XmlDocument
    {
        public const string Soap11Namespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private bool processed;

        public SoapEnvelope() { PreserveWhitespace = true; AppendChild(CreateElement("soap", "Envelope", Soap11Namespace)); }

        /// <summary>The security header the last security filter wrote or read.</summary>
        public Microsoft.Web.Services3.Security.Security Security { get; set; }
        private SoapContext context;
        public SoapContext Context { get { return context ?? (context = new SoapContext(this)); } }
        internal void SetContext(SoapContext value) { context = value; }
        public Soap CurrentSoap { get { return SoapHelper.Soap11; } }
        public bool Processed { get { return processed; } }
        public void SetProcessed(bool value) { processed = value; }

        public XmlElement Envelope { get { return DocumentElement; } }
        public XmlElement Header { get { return Child("Header"); } }
        public XmlElement Body { get { return Child("Body"); } }

        public XmlElement CreateHeader()
        {
            XmlElement header = Header;
            if (header != null) return header;
            header = CreateElement(Envelope.Prefix, "Header", Envelope.NamespaceURI);
            return (XmlElement)Envelope.PrependChild(header);
        }

        /// <summary>A new Body element in the envelope's namespace; the caller appends it.</summary>
        public XmlElement CreateBody() { return CreateElement(Envelope.Prefix, "Body", Envelope.NamespaceURI); }

        private XmlElement Child(string name)
        {
            if (DocumentElement == null) return null;
            foreach (XmlNode n in DocumentElement.ChildNodes)
                if (n is XmlElement && n.LocalName == name && n.NamespaceURI == DocumentElement.NamespaceURI) return (XmlElement)n;
            return null;
        }
    }
}
