// Stands in for WSE 3.0 (Microsoft.Web.Services3, .Security): the SOAP header fault base and the constructors of the files' faults.
using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3
{
    [Serializable]
    public class WseSoapHeaderException : SoapHeaderException
    {
        public WseSoapHeaderException(string message, XmlQualifiedName code) : base(message, code) { }
        public WseSoapHeaderException(string message, XmlQualifiedName code, Exception innerException) : base(message, code, innerException) { }
    }
}

namespace Microsoft.Web.Services3.Security
{
    public partial class SecurityFormatException
    {
        public SecurityFormatException(string message) : base(message, SecurityFault.InvalidSecurityCode) { }
        public SecurityFormatException(string message, Exception innerException) : base(message, SecurityFault.InvalidSecurityCode, innerException) { }
    }

    public partial class SecurityFault
    {
        public SecurityFault(string message) : base(message, InvalidSecurityCode) { }
        public SecurityFault(string message, XmlQualifiedName code) : base(message, code) { }
        public SecurityFault(string message, XmlQualifiedName code, Exception innerException) : base(message, code, innerException) { }
    }
}

namespace Microsoft.Web.Services3
{
    /// <summary>A SOAP message that is not well formed.</summary>
    [Serializable]
    public class SoapFormatException : FormatException
    {
        public SoapFormatException(string message) : base(message) { }
    }
}

namespace Microsoft.Web.Services3.Xml
{
    /// <summary>A qualified name written as prefix:name in element content or attributes.</summary>
    public class QualifiedName : XmlQualifiedName
    {
        public QualifiedName(XmlQualifiedName name) : base(name.Name, name.Namespace) { }
        public QualifiedName(string name, string ns) : base(name, ns) { }
        public QualifiedName(string prefix, string name, string ns) : base(name, ns) { Prefix = prefix; }
        /// <summary>The prefix the name is written with; null when any declared prefix will do.</summary>
        public string Prefix { get; private set; }
        public static QualifiedName FromXmlElement(XmlElement element) { return Parse(element.InnerText.Trim(), element); }
        public static QualifiedName FromXmlAttribute(XmlAttribute attribute) { return Parse(attribute.Value.Trim(), attribute.OwnerElement); }
        private static QualifiedName Parse(string text, XmlElement scope)
        {
            int i = text.IndexOf(':');
            string prefix = i < 0 ? string.Empty : text.Substring(0, i);
            return new QualifiedName(text.Substring(i + 1), scope == null ? string.Empty : scope.GetNamespaceOfPrefix(prefix));
        }
        /// <summary>Writes the name as the element's content, declaring its namespace on the element when needed.</summary>
        public void GetInnerXml(XmlDocument document, XmlElement element)
        {
            string prefix = Namespace.Length == 0 ? string.Empty : Prefix ?? element.GetPrefixOfNamespace(Namespace);
            if (Namespace.Length > 0 && (prefix.Length == 0 || element.GetNamespaceOfPrefix(prefix) != Namespace))
            { if (prefix.Length == 0) prefix = "q"; element.SetAttribute("xmlns:" + prefix, Namespace); }
            element.InnerText = prefix.Length == 0 ? Name : prefix + ":" + Name;
        }
    }
}
