// Stands in for WSE 3.0 (Microsoft.Web.Services3.Addressing and .Xml): WS-Addressing headers of a message, on System.Xml.
using System;
using System.Collections;
using System.Xml;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Xml
{
    public class AttributeList : CollectionBase
    {
        public void Add(XmlAttribute attribute) { List.Add(attribute); }
        public XmlAttribute this[int index] { get { return (XmlAttribute)List[index]; } }
        public override bool Equals(object obj)
        {
            AttributeList o = obj as AttributeList;
            if (o == null || o.Count != Count) return false;
            for (int i = 0; i < Count; i++) if (this[i].OuterXml != o[i].OuterXml) return false;
            return true;
        }
        public override int GetHashCode() { return Count; }
    }

    public class ElementList : CollectionBase
    {
        public void Add(XmlElement element) { List.Add(element); }
        public XmlElement this[int index] { get { return (XmlElement)List[index]; } }
    }

    /// <summary>An element that keeps the attributes and child elements it does not know.</summary>
    public abstract class OpenElement
    {
        private readonly AttributeList anyAttributes = new AttributeList();
        private readonly ElementList anyElements = new ElementList();
        public AttributeList AnyAttributes { get { return anyAttributes; } }
        public ElementList AnyElements { get { return anyElements; } }
        public abstract XmlElement GetXml(XmlDocument document);
        public abstract void LoadXml(XmlElement element);
        protected void GetXmlAttributes(XmlDocument document, XmlElement element)
        {
            foreach (XmlAttribute a in anyAttributes) element.Attributes.Append((XmlAttribute)document.ImportNode(a, true));
        }
        protected virtual void GetXmlElements(XmlDocument document, XmlElement element)
        {
            foreach (XmlElement e in anyElements) element.AppendChild(document.ImportNode(e, true));
        }
        protected virtual void LoadXmlElements(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes) if (n is XmlElement) anyElements.Add((XmlElement)n);
        }
    }

    public abstract class OpenAttributeUriElement : OpenElement
    {
        private Uri value;
        protected OpenAttributeUriElement() { }
        protected OpenAttributeUriElement(Uri value) { Value = value; }
        public Uri Value { get { return value; } set { if (value == null) throw new ArgumentNullException("value"); this.value = value; } }
        /// <summary>The content of such an element is its URI.</summary>
        protected override void GetXmlElements(XmlDocument document, XmlElement element) { if (value != null) element.InnerText = value.ToString(); }
        protected override void LoadXmlElements(XmlElement element) { value = new Uri(element.InnerText.Trim(), UriKind.RelativeOrAbsolute); }
    }
}

namespace Microsoft.Web.Services3.Addressing
{
    public partial class MessageID
    {
        public MessageID() : this(new Uri("urn:uuid:" + Guid.NewGuid().ToString())) { }
        public MessageID(Uri value) : base(value) { }
        public MessageID(XmlElement element) { LoadXml(element); }
    }

    /// <summary>A wsa header with a string value (Action, To).</summary>
    public abstract class AddressingValue
    {
        private readonly string value;
        protected AddressingValue(string value) { if (value == null) throw new ArgumentNullException("value"); this.value = value; }
        public string Value { get { return value; } }
        public override string ToString() { return value; }
        internal XmlElement GetXml(XmlDocument document, string name)
        {
            XmlElement e = document.CreateElement(WSAddressing.Prefix, name, WSAddressing.NamespaceIdentifier);
            e.InnerText = value;
            return e;
        }
    }

    public class Action : AddressingValue
    {
        public Action(string value) : base(value) { }
        public static explicit operator string(Action action) { return action == null ? null : action.Value; }
        public static explicit operator Action(string value) { return value == null ? null : new Action(value); }
    }

    public class To : AddressingValue
    {
        public To(Uri value) : base(value.ToString()) { }
        public static explicit operator Uri(To to) { return to == null ? null : new Uri(to.Value); }
        public static implicit operator To(Uri value) { return value == null ? null : new To(value); }
    }

    public class AddressingHeaders
    {
        public Action Action { get; set; }
        public To To { get; set; }
        public MessageID MessageID { get; private set; }

        public void SetMessageID(MessageID messageID) { MessageID = messageID; }

        /// <summary>Headers of the response to a request: a new message id, sent back on the request's connection (the anonymous address).</summary>
        public void SetResponseHeaders(AddressingHeaders request)
        {
            if (request == null) throw new ArgumentNullException("request");
            MessageID = new MessageID();
            To = new To(new Uri(WSAddressing.NamespaceIdentifier + "/role/anonymous"));
        }

        public AddressingHeaders Clone()
        {
            AddressingHeaders h = new AddressingHeaders();
            h.Action = Action; h.To = To; h.MessageID = MessageID == null ? null : (MessageID)MessageID.Clone();
            return h;
        }

        /// <summary>Writes the headers into the envelope's Header, in place of any already there.</summary>
        public void GetXml(SoapEnvelope envelope)
        {
            RemoveXml(envelope);
            XmlElement header = envelope.CreateHeader();
            if (Action != null) header.AppendChild(Action.GetXml(envelope, WSAddressing.Elements.Action));
            if (MessageID != null) header.AppendChild(MessageID.GetXml(envelope));
            if (To != null) header.AppendChild(To.GetXml(envelope, WSAddressing.Elements.To));
        }

        /// <summary>Reads the headers from the envelope.</summary>
        public void Load(SoapEnvelope envelope)
        {
            if (envelope.Header == null) return;
            foreach (XmlNode n in envelope.Header.ChildNodes)
            {
                if (!(n is XmlElement) || n.NamespaceURI != WSAddressing.NamespaceIdentifier) continue;
                if (n.LocalName == WSAddressing.Elements.Action) Action = new Action(n.InnerText.Trim());
                else if (n.LocalName == WSAddressing.Elements.To) To = new To(new Uri(n.InnerText.Trim()));
                else if (n.LocalName == WSAddressing.Elements.MessageID) MessageID = new MessageID((XmlElement)n);
            }
        }

        public void RemoveXml(SoapEnvelope envelope)
        {
            if (envelope.Header == null) return;
            for (XmlNode n = envelope.Header.FirstChild; n != null;)
            {
                XmlNode next = n.NextSibling;
                if (n is XmlElement && n.NamespaceURI == WSAddressing.NamespaceIdentifier) envelope.Header.RemoveChild(n);
                n = next;
            }
        }
    }
}
