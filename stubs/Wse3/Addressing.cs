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
        public override bool Equals(object obj)
        {
            ElementList o = obj as ElementList;
            if (o == null || o.Count != Count) return false;
            for (int i = 0; i < Count; i++) if (this[i].OuterXml != o[i].OuterXml) return false;
            return true;
        }
        public override int GetHashCode() { return Count; }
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
        /// <summary>Keeps the element's attributes, namespace declarations aside.</summary>
        protected void LoadXmlAttributes(XmlElement element)
        {
            foreach (XmlAttribute a in element.Attributes) if (a.Prefix != "xmlns" && a.Name != "xmlns") anyAttributes.Add(a);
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

    /// <summary>An element of child elements only, all kept as they are.</summary>
    public abstract class OpenElementElement
    {
        private readonly ElementList anyElements = new ElementList();
        public ElementList AnyElements { get { return anyElements; } }
        public abstract XmlElement GetXml(XmlDocument document);
        public abstract void LoadXml(XmlElement element);
        protected void GetXmlElements(XmlDocument document, XmlElement element)
        {
            foreach (XmlElement e in anyElements) element.AppendChild(document.ImportNode(e, true));
        }
        protected void LoadXmlElements(XmlElement element)
        {
            anyElements.Clear();
            foreach (XmlNode n in element.ChildNodes) if (n is XmlElement) anyElements.Add((XmlElement)n);
        }
    }

    /// <summary>An element whose content is a qualified name, with any attributes.</summary>
    public abstract class OpenAttributeQNameElement
    {
        private readonly AttributeList anyAttributes = new AttributeList();
        private QualifiedName value;
        protected OpenAttributeQNameElement() { }
        protected OpenAttributeQNameElement(QualifiedName value) { Value = value; }
        public AttributeList AnyAttributes { get { return anyAttributes; } }
        public QualifiedName Value { get { return value; } set { if (value == null) throw new ArgumentNullException("value"); this.value = value; } }
        public abstract XmlElement GetXml(XmlDocument document);
        public abstract void LoadXml(XmlElement element);
        protected void GetXmlElements(XmlDocument document, XmlElement element) { if (value != null) value.GetInnerXml(document, element); }
        protected void GetXmlAttributes(XmlDocument document, XmlElement element)
        {
            foreach (XmlAttribute a in anyAttributes) element.Attributes.Append((XmlAttribute)document.ImportNode(a, true));
        }
        protected void LoadXmlElements(XmlElement element) { value = QualifiedName.FromXmlElement(element); }
        protected void LoadXmlAttributes(XmlElement element)
        {
            anyAttributes.Clear();
            foreach (XmlAttribute a in element.Attributes) if (a.Prefix != "xmlns" && a.Name != "xmlns") anyAttributes.Add(a);
        }
    }
}

namespace Microsoft.Web.Services3.Addressing
{
    /// <summary>The wsa:Address of an endpoint reference: a URI with any attributes.</summary>
    public class Address : OpenAttributeUriElement
    {
        public Address(Uri value) : base(value) { }
        public override XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement(WSAddressing.Prefix, WSAddressing.Elements.Address, WSAddressing.NamespaceIdentifier);
            GetXmlElements(document, e);
            GetXmlAttributes(document, e);
            return e;
        }
        public override void LoadXml(XmlElement element)
        {
            LoadXmlElements(element);
            foreach (XmlAttribute a in element.Attributes) AnyAttributes.Add(a);
        }
    }

    /// <summary>A WS-Addressing endpoint reference: its Address; its other children and attributes are kept as they are.</summary>
    public class EndpointReference : IComparable
    {
        private Address address;
        private readonly AttributeList anyAttributes = new AttributeList();
        private readonly ElementList anyElements = new ElementList();

        public EndpointReference() { }
        public EndpointReference(Uri address) { this.address = new Address(address); }

        public Address Address { get { return address; } set { address = value; } }
        /// <summary>The address messages to the endpoint are sent to.</summary>
        public Uri TransportAddress { get { return address == null ? null : address.Value; } }
        /// <summary>The element of the message the header was read from.</summary>
        public XmlElement TargetElement { get; internal set; }
        public AttributeList AnyAttributes { get { return anyAttributes; } }
        public ElementList AnyElements { get { return anyElements; } }

        public virtual object Clone()
        {
            EndpointReference clone = new EndpointReference();
            MemberClone(clone);
            return clone;
        }

        /// <summary>Copies the address, attributes and children into the clone.</summary>
        protected void MemberClone(EndpointReference clone)
        {
            if (address != null)
            {
                clone.address = new Address(address.Value);
                foreach (XmlAttribute a in address.AnyAttributes) clone.address.AnyAttributes.Add((XmlAttribute)a.CloneNode(true));
            }
            foreach (XmlAttribute a in anyAttributes) clone.anyAttributes.Add((XmlAttribute)a.CloneNode(true));
            foreach (XmlElement e in anyElements) clone.anyElements.Add((XmlElement)e.CloneNode(true));
        }

        protected void Clear()
        {
            address = null;
            anyAttributes.Clear();
            anyElements.Clear();
        }

        public virtual XmlElement GetXml(XmlDocument document)
        {
            if (document == null) throw new ArgumentNullException("document");
            XmlElement e = document.CreateElement(WSAddressing.Prefix, WSAddressing.Elements.EndpointReference, WSAddressing.NamespaceIdentifier);
            GetXmlAttributes(document, e);
            GetXmlElements(document, e);
            return e;
        }

        public virtual void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            Clear();
            foreach (XmlAttribute a in element.Attributes) anyAttributes.Add(a);
            LoadXmlElements(element);
        }

        protected void GetXmlAttributes(XmlDocument document, XmlElement element)
        {
            foreach (XmlAttribute a in anyAttributes) element.Attributes.Append((XmlAttribute)document.ImportNode(a, true));
        }

        protected void GetXmlElements(XmlDocument document, XmlElement element)
        {
            if (address == null) throw new InvalidOperationException("The endpoint reference has no address.");
            element.AppendChild(address.GetXml(document));
            foreach (XmlElement e in anyElements) element.AppendChild(document.ImportNode(e, true));
        }

        protected void LoadXmlElements(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null) continue;
                if (e.LocalName == WSAddressing.Elements.Address && e.NamespaceURI == WSAddressing.NamespaceIdentifier)
                {
                    address = new Address(new Uri(e.InnerText.Trim(), UriKind.RelativeOrAbsolute));
                    address.LoadXml(e);
                }
                else anyElements.Add(e);
            }
            if (address == null) throw new AddressingFormatException("The endpoint reference has no Address element.");
        }

        public override bool Equals(object obj)
        {
            EndpointReference o = obj as EndpointReference;
            if (o == null || o.GetType() != GetType()) return false;
            return Equals(address == null ? null : address.Value, o.address == null ? null : o.address.Value)
                && anyElements.Equals(o.anyElements) && anyAttributes.Equals(o.anyAttributes);
        }

        public override int GetHashCode() { return address == null || address.Value == null ? 0 : address.Value.GetHashCode(); }

        /// <summary>Whether a message is for this endpoint: sent to its address (any, for the any role), carrying the reference
        /// properties and parameters as headers.</summary>
        public bool Matches(SoapEnvelope message)
        {
            if (message == null) throw new ArgumentNullException("message");
            To to = message.Context.Addressing.To;
            if (address == null || to == null || (address.Value != WSAddressing.AnyRole && to.Value.ToString() != address.Value.ToString())) return false;
            foreach (XmlElement e in anyElements)
                if (e.NamespaceURI == WSAddressing.NamespaceIdentifier && (e.LocalName == WSAddressing.Elements.ReferenceProperties || e.LocalName == WSAddressing.Elements.ReferenceParameters))
                    foreach (XmlNode p in e.ChildNodes)
                    {
                        if (!(p is XmlElement)) continue;
                        bool found = false;
                        if (message.Header != null)
                            foreach (XmlNode h in message.Header.ChildNodes)
                                found |= h is XmlElement && h.LocalName == p.LocalName && h.NamespaceURI == p.NamespaceURI && h.InnerXml == p.InnerXml;
                        if (!found) return false;
                    }
            return true;
        }

        /// <summary>Orders references by their address, then by their other children.</summary>
        public int CompareTo(object obj)
        {
            EndpointReference o = obj as EndpointReference;
            if (o == null) return 1;
            string a = address == null ? "" : address.Value.ToString(), b = o.address == null ? "" : o.address.Value.ToString();
            int c = string.CompareOrdinal(a, b);
            return c != 0 ? c : string.CompareOrdinal(Children(), o.Children());
        }

        private string Children()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (XmlElement e in anyElements) s.Append(e.OuterXml);
            return s.ToString();
        }
    }

    public partial class From
    {
        public From() { }
        public From(Uri address) : base(address) { }
    }

    /// <summary>An endpoint reference header of its own name (wsa:FaultTo, wsa:ReplyTo).</summary>
    public abstract class NamedEndpointReference : EndpointReference
    {
        protected abstract string Name { get; }
        public override XmlElement GetXml(XmlDocument document)
        {
            if (document == null) throw new ArgumentNullException("document");
            XmlElement e = document.CreateElement(WSAddressing.Prefix, Name, WSAddressing.NamespaceIdentifier);
            GetXmlAttributes(document, e);
            GetXmlElements(document, e);
            return e;
        }
    }

    public class FaultTo : NamedEndpointReference { protected override string Name { get { return WSAddressing.Elements.FaultTo; } } }
    public class ReplyTo : NamedEndpointReference { protected override string Name { get { return WSAddressing.Elements.ReplyTo; } } }

    public partial class PortType
    {
        public PortType(string name, string ns) : base(new QualifiedName(name, ns)) { }
        public PortType(string prefix, string name, string ns) : base(new QualifiedName(prefix, name, ns)) { }
    }

    public partial class RelatesTo
    {
        public RelatesTo() { }
        public RelatesTo(Uri value) : base(value) { }
    }

    public partial class MessageID
    {
        public MessageID() : this(new Uri("urn:uuid:" + Guid.NewGuid().ToString())) { }
        public MessageID(Uri value) : base(value) { }
        public MessageID(XmlElement element) { LoadXml(element); }
    }

    /// <summary>A WS-Addressing header that is not valid, as a SOAP header fault.</summary>
    public class AddressingFault : System.Web.Services.Protocols.SoapHeaderException
    {
        public const string InvalidHeaderMessage = "A message information header is not valid.";
        public const string ActionNotSupportedMessage = "The action is not supported.";
        public static readonly XmlQualifiedName InvalidHeaderCode = new XmlQualifiedName("InvalidMessageInformationHeader", WSAddressing.NamespaceIdentifier);
        public static readonly XmlQualifiedName ActionNotSupportedCode = new XmlQualifiedName("ActionNotSupported", WSAddressing.NamespaceIdentifier);
        public AddressingFault(string message, XmlQualifiedName code) : base(message, code) { }
        public AddressingFault(string message, XmlQualifiedName code, Exception innerException) : base(message, code, innerException) { }
    }

    public class AddressingFormatException : FormatException
    {
        public const string InvalidReferenceParameters = "Reference parameters may not be in the WS-Addressing namespace.";
        public const string InvalidReferenceProperties = "Reference properties may not be in the WS-Addressing namespace.";
        public AddressingFormatException(string message) : base(message) { }
    }

    /// <summary>A wsa header with a string value (Action, To).</summary>
    public abstract class AddressingValue
    {
        private readonly string value;
        protected AddressingValue(string value) { if (value == null) throw new ArgumentNullException("value"); this.value = value; }
        public string Value { get { return value; } }
        /// <summary>The element of the message the header was read from.</summary>
        public XmlElement TargetElement { get; internal set; }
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
        private readonly Uri uri;
        public To(Uri value) : base(value.ToString()) { uri = value; }
        public new Uri Value { get { return uri; } }
        public static explicit operator Uri(To to) { return to == null ? null : to.uri; }
        public static implicit operator To(Uri value) { return value == null ? null : new To(value); }
    }

    public class AddressingHeaders
    {
        public Action Action { get; set; }
        public To To { get; set; }
        public MessageID MessageID { get; private set; }
        public RelatesTo RelatesTo { get; set; }
        public FaultTo FaultTo { get; set; }
        public From From { get; set; }
        public ReplyTo ReplyTo { get; set; }

        public void SetMessageID(MessageID messageID) { MessageID = messageID; }
        public void SetAction(string action) { Action = new Action(action); }
        /// <summary>Headers of a request as its transport received it: where it came (if it named no wsa:To) and where from.</summary>
        public void SetRequestHeaders(Microsoft.Web.Services3.Referral.Via via, Microsoft.Web.Services3.Referral.Via from)
        {
            if (To == null && via != null) To = new To(via.Value);
            if (from != null) From = new From(from.Value);
        }

        /// <summary>Headers of the response to a request: a new message id, sent back on the request's connection (the anonymous address).</summary>
        public void SetResponseHeaders(AddressingHeaders request)
        {
            if (request == null) throw new ArgumentNullException("request");
            MessageID = new MessageID();
            To = new To(new Uri(WSAddressing.NamespaceIdentifier + "/role/anonymous"));
        }

        /// <summary>Headers of a fault answering a request: a new message id and the fault action, related to the request, sent to its
        /// wsa:FaultTo, else its wsa:ReplyTo, else back on the request's connection (the anonymous address).</summary>
        public void SetFaultResponseHeaders(AddressingHeaders request)
        {
            if (request == null) throw new ArgumentNullException("request");
            MessageID = new MessageID();
            Action = new Action(WSAddressing.NamespaceIdentifier + "/fault");
            if (request.MessageID != null) RelatesTo = new RelatesTo(request.MessageID.Value);
            EndpointReference to = (EndpointReference)request.FaultTo ?? request.ReplyTo;
            To = new To(to != null && to.Address != null ? to.Address.Value : WSAddressing.AnonymousRole);
        }

        public AddressingHeaders Clone()
        {
            AddressingHeaders h = new AddressingHeaders();
            h.Action = Action; h.To = To; h.FaultTo = FaultTo; h.From = From; h.ReplyTo = ReplyTo; h.RelatesTo = RelatesTo == null ? null : (RelatesTo)RelatesTo.Clone(); h.MessageID = MessageID == null ? null : (MessageID)MessageID.Clone();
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
            if (RelatesTo != null) header.AppendChild(RelatesTo.GetXml(envelope));
            if (From != null) header.AppendChild(From.GetXml(envelope));
            if (ReplyTo != null) header.AppendChild(ReplyTo.GetXml(envelope));
            if (FaultTo != null) header.AppendChild(FaultTo.GetXml(envelope));
        }

        /// <summary>Reads the headers from the envelope.</summary>
        public void Load(SoapEnvelope envelope)
        {
            if (envelope.Header == null) return;
            foreach (XmlNode n in envelope.Header.ChildNodes)
            {
                if (!(n is XmlElement) || n.NamespaceURI != WSAddressing.NamespaceIdentifier) continue;
                XmlElement e = (XmlElement)n;
                if (n.LocalName == WSAddressing.Elements.Action) Action = new Action(n.InnerText.Trim()) { TargetElement = e };
                else if (n.LocalName == WSAddressing.Elements.To) To = new To(new Uri(n.InnerText.Trim())) { TargetElement = e };
                else if (n.LocalName == WSAddressing.Elements.MessageID) MessageID = new MessageID(e);
                else if (n.LocalName == WSAddressing.Elements.RelatesTo) { RelatesTo = new RelatesTo(); RelatesTo.LoadXml(e); }
                else if (n.LocalName == WSAddressing.Elements.From) { From = new From(); From.LoadXml(e); }
                else if (n.LocalName == WSAddressing.Elements.ReplyTo) { ReplyTo = new ReplyTo { TargetElement = e }; ReplyTo.LoadXml(e); }
                else if (n.LocalName == WSAddressing.Elements.FaultTo) { FaultTo = new FaultTo { TargetElement = e }; FaultTo.LoadXml(e); }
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
