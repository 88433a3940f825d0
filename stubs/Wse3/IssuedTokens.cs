// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens, .Design, .Addressing, .Security): the parts of an issued token
// and an embedded token, read from and written to XML.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class RequestedProofToken { }
}

namespace Microsoft.Web.Services3.Design
{
    public class AppliesTo { }
}

namespace Microsoft.Web.Services3.Security
{
    public class LifeTime
    {
    }


    /// <summary>A token carried inside a SecurityTokenReference.</summary>
    public class Embedded
    {
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private readonly SecurityToken token;
        public Embedded(SecurityToken token) { this.token = token; }
        public Embedded(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes)
                if (n.LocalName == "BinarySecurityToken")
                    token = new X509SecurityToken(new X509Certificate2(Convert.FromBase64String(n.InnerText.Trim())));
        }
        public SecurityToken Token { get { return token; } }
        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement("wsse", "Embedded", Wsse);
            X509SecurityToken x = token as X509SecurityToken;
            if (x != null)
            {
                XmlElement b = (XmlElement)e.AppendChild(document.CreateElement("wsse", "BinarySecurityToken", Wsse));
                b.SetAttribute("ValueType", X509SecurityToken.X509v3);
                b.InnerText = Convert.ToBase64String(x.Certificate.RawData);
            }
            return e;
        }
        public override bool Equals(object obj) { Embedded o = obj as Embedded; return o != null && Equals(o.token, token); }
        public override int GetHashCode() { return token == null ? 0 : token.GetHashCode(); }
    }
}
