// Stands in for WSE 3.0 (Microsoft.Web.Services3): SOAP version constants and helpers, on System.Web.Services.
using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3
{
    public abstract class Soap
    {
        public abstract string NamespaceURI { get; }
        public abstract string EncodingStyle { get; }
        public abstract string Prefix { get; }
        public abstract string ContentType { get; }
        public abstract SoapProtocolVersion SoapVersion { get; }
        /// <summary>SOAP's own attributes, left out when headers are compared.</summary>
        public abstract XmlQualifiedName[] ExcludedAttributesList { get; }
        public abstract string ActorNext { get; }
        public abstract Uri ActorNextUri { get; }
        public abstract string AttributeNameActor { get; }
        /// <summary>The exception a SOAP fault element stands for.</summary>
        public abstract Exception FromFaultXml(XmlElement element);
        /// <summary>The SOAP fault element for an exception.</summary>
        public abstract XmlElement GetFaultXml(XmlDocument document, Exception ex, string actor);
        protected abstract string GetEncodedStringFromBoolean(bool value);
        public bool IsHeaderElement(XmlElement element) { return element != null && element.LocalName == "Header" && element.NamespaceURI == NamespaceURI; }
    }

    public sealed class Soap11 : Soap
    {
        public override string NamespaceURI { get { return SoapWsUtility.WSU_Constants.NamespaceURI_SOAP; } }
        public override string EncodingStyle { get { return "http://schemas.xmlsoap.org/soap/encoding/"; } }
        public override string Prefix { get { return "soap"; } }
        public override string ContentType { get { return "text/xml"; } }
        public override SoapProtocolVersion SoapVersion { get { return SoapProtocolVersion.Soap11; } }
        public override string ActorNext { get { return "http://schemas.xmlsoap.org/soap/actor/next"; } }
        public override Uri ActorNextUri { get { return new Uri(ActorNext); } }
        public override string AttributeNameActor { get { return "actor"; } }
        protected override string GetEncodedStringFromBoolean(bool value) { return value ? "1" : "0"; }

        public override Exception FromFaultXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            XmlQualifiedName code = SoapException.ServerFaultCode;
            string text = string.Empty, actor = string.Empty;
            XmlNode detail = null;
            foreach (XmlNode n in element.ChildNodes)
            {
                if (!(n is XmlElement)) continue;
                switch (n.LocalName)
                {
                    case "faultcode": code = Xml.QualifiedName.FromXmlElement((XmlElement)n); break;
                    case "faultstring": text = n.InnerText; break;
                    case "faultactor": actor = n.InnerText; break;
                    case "detail": detail = n; break;
                }
            }
            return new SoapException(text, code, actor, detail);
        }

        public override XmlElement GetFaultXml(XmlDocument document, Exception ex, string actor)
        {
            if (document == null) throw new ArgumentNullException("document");
            if (ex == null) throw new ArgumentNullException("ex");
            SoapException se = ex as SoapException;
            XmlElement fault = document.CreateElement(Prefix, "Fault", NamespaceURI);
            XmlElement code = (XmlElement)fault.AppendChild(document.CreateElement("faultcode"));
            new Xml.QualifiedName(se != null ? se.Code : SoapException.ServerFaultCode).GetInnerXml(document, code);
            fault.AppendChild(document.CreateElement("faultstring")).InnerText = ex.Message;
            string a = se != null && !string.IsNullOrEmpty(se.Actor) ? se.Actor : actor;
            if (!string.IsNullOrEmpty(a)) fault.AppendChild(document.CreateElement("faultactor")).InnerText = a;
            if (se != null && se.Detail != null) fault.AppendChild(document.ImportNode(se.Detail, true));
            return fault;
        }

        public override XmlQualifiedName[] ExcludedAttributesList
        {
            get { return new[] { new XmlQualifiedName("mustUnderstand", NamespaceURI), new XmlQualifiedName("actor", NamespaceURI) }; }
        }
    }

    public static class SoapHelper
    {
        public static readonly Soap Soap11 = new Soap11();
        public static readonly Soap12 Soap12 = new Soap12();
        public static Soap DefaultSoap { get { return Soap11; } }
        public const string MtomContentType = "application/xop+xml";
        /// <summary>The SOAPAction HTTP header of the request, without its quotes; null when it has none.</summary>
        public static string GetAction(System.Web.HttpContext context)
        {
            string action = context.Request.Headers["SOAPAction"];
            return action == null ? null : action.Trim().Trim('"');
        }
        /// <summary>The SOAP action of a client's request as wsa:Action; null when it has none.</summary>
        public static Addressing.Action GetAction(SoapClientMessage message) { return message.Action == null ? null : new Addressing.Action(message.Action); }
        public static string GetContentType(SoapProtocolVersion version) { return version == SoapProtocolVersion.Soap12 ? "application/soap+xml" : Soap11.ContentType; }
        public static bool IsSoapContentType(string contentType)
        {
            return contentType != null && (ContentTypeHelper.IsSingleMediaType(contentType) || ContentTypeHelper.MatchesMediaType(contentType, GetContentType(SoapProtocolVersion.Soap12)));
        }
        public static bool IsSoapNamespace(string uri) { return uri == Soap11.NamespaceURI || uri == Soap12.NamespaceURI; }
        public static bool GetBooleanFromEncodedString(string value) { return value != null && (value.Trim() == "1" || value.Trim() == "true"); }
        public static string GetEncodedStringFromBoolean(bool value) { return value ? "1" : "0"; }
        public static bool IsMustUnderstandAttribute(XmlAttribute attribute)
        {
            return attribute.LocalName == "mustUnderstand" && attribute.NamespaceURI == Soap11.NamespaceURI;
        }
        public static bool IsEnvelopeElement(XmlElement element) { return IsSoapElement(element, "Envelope"); }
        public static bool IsBodyElement(XmlElement element) { return IsSoapElement(element, "Body"); }
        private static bool IsSoapElement(XmlElement e, string name)
        {
            return e != null && e.LocalName == name && (e.NamespaceURI == Soap11.NamespaceURI || e.NamespaceURI == Soap12.NamespaceURI);
        }
        public static void SetMustUnderstand(XmlDocument document, XmlElement element, bool value)
        {
            XmlAttribute a = document.CreateAttribute(Soap11.Prefix, "mustUnderstand", Soap11.NamespaceURI);
            a.Value = GetEncodedStringFromBoolean(value);
            element.Attributes.Append(a);
        }
    }
}

namespace Microsoft.Web.Services3.Addressing
{
    public static class WSAddressing
    {
        public const string NamespaceIdentifier = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        public const string Namespace = NamespaceIdentifier;
        public const string Prefix = "wsa";
        public static readonly Uri AnonymousRole = new Uri(NamespaceIdentifier + "/role/anonymous");
        /// <summary>The address of an input channel that takes messages sent to any address.</summary>
        public static readonly Uri AnyRole = new Uri(NamespaceIdentifier + "/role/any");
        public static class Elements
        {
            public const string PrefixWsa = "wsa", MessageID = "MessageID", RelatesTo = "RelatesTo", ReferenceProperties = "ReferenceProperties",
                ReferenceParameters = "ReferenceParameters", PortType = "PortType", RelationshipType = "RelationshipType", Action = "Action", To = "To",
                Address = "Address", EndpointReference = "EndpointReference",
                From = "From", ReplyTo = "ReplyTo", FaultTo = "FaultTo";
        }
        public static class AttributeValues
        {
            public static readonly Xml.QualifiedName Reply = new Xml.QualifiedName(Prefix, "Reply", NamespaceIdentifier);
        }
    }
}
