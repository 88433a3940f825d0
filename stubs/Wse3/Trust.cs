// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security, .Tokens, .Xml): the WS-Trust pieces the files use: request and
// response messages and the token service (named by type only), the issued token cache, and the base of elements open to any attribute.
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    public class RequestSecurityToken { }
    public class RequestSecurityTokenResponse { }
    public class SecurityContextTokenService { }

    /// <summary>Names of the element and type attribute a binary secret is written with.</summary>
    internal static class BinarySecurityToken
    {
        public const string LocalName = SoapSecurityNames.BinarySecretNode, LocalType = "Type";
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>Issued tokens kept by their Id.</summary>
    public class IssuedTokenCache
    {
        private readonly Dictionary<string, SecurityToken> tokens;
        public IssuedTokenCache(int capacity) { tokens = new Dictionary<string, SecurityToken>(capacity); }
        public void Add(SecurityToken token)
        {
            if (token == null) throw new ArgumentNullException("token");
            lock (tokens) tokens[token.Id] = token;
        }
    }
}

namespace Microsoft.Web.Services3.Xml
{
    /// <summary>An element that keeps the attributes it does not know.</summary>
    public abstract class OpenAttributeElement
    {
        private readonly AttributeList anyAttributes = new AttributeList();
        public AttributeList AnyAttributes { get { return anyAttributes; } }
        public abstract XmlElement GetXml(XmlDocument document);
        public abstract void LoadXml(XmlElement element);
        protected void GetXmlAttributes(XmlDocument document, XmlElement element)
        {
            foreach (XmlAttribute a in anyAttributes) element.Attributes.Append((XmlAttribute)document.ImportNode(a, true));
        }
    }
}
