// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens, .Design, .Addressing, .Security): the parts of an issued token
// and an embedded token, read from and written to XML.
using System;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class RequestedProofToken { }
}

namespace Microsoft.Web.Services3.Design
{
    /// <summary>The endpoint an issued token is for, written as wsp:AppliesTo around its endpoint reference.</summary>
    public class AppliesTo : Addressing.EndpointReference
    {
        public override XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement("wsp", "AppliesTo", "http://schemas.xmlsoap.org/ws/2004/09/policy");
            e.AppendChild(base.GetXml(document));
            return e;
        }
    }
}

namespace Microsoft.Web.Services3.Security
{
    public class LifeTime
    {
        public DateTime Created { get; set; }
        public DateTime Expires { get; set; }
        public LifeTime(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.LocalName == "Created") Created = XmlConvert.ToDateTime(n.InnerText.Trim(), XmlDateTimeSerializationMode.Utc);
                else if (n.LocalName == "Expires") Expires = XmlConvert.ToDateTime(n.InnerText.Trim(), XmlDateTimeSerializationMode.Utc);
            }
        }
        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement("wst", "Lifetime", WSTrust.NamespaceURI);
            e.AppendChild(document.CreateElement("wsu", "Created", WsSecurity.Wsu)).InnerText = XmlConvert.ToString(Created, XmlDateTimeSerializationMode.Utc);
            e.AppendChild(document.CreateElement("wsu", "Expires", WsSecurity.Wsu)).InnerText = XmlConvert.ToString(Expires, XmlDateTimeSerializationMode.Utc);
            return e;
        }
    }


    /// <summary>A token carried inside a SecurityTokenReference.</summary>
    public class Embedded
    {
        private readonly SecurityToken token;
        public Embedded(SecurityToken token) { this.token = token; }
        public Embedded(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes)
                if (n.LocalName == "BinarySecurityToken") token = SecurityTokenManager.GetTokenFromXml((XmlElement)n);
        }
        public SecurityToken Token { get { return token; } }
        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement("wsse", "Embedded", WsSecurity.Wsse);
            X509SecurityToken x = token as X509SecurityToken;
            if (x != null) e.AppendChild(x.GetXml(document));
            return e;
        }
        public override bool Equals(object obj) { Embedded o = obj as Embedded; return o != null && Equals(o.token, token); }
        public override int GetHashCode() { return token == null ? 0 : token.GetHashCode(); }
    }
}
