// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security, .Tokens, .Xml): the WS-Trust pieces the files use: request and
// response messages and the token service (named by type only), entropy and its format errors, the issued token cache, and the base of elements open to any attribute.
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    public class RequestSecurityToken
    {
        public Entropy Entropy { get; set; }
    }

    public class RequestSecurityTokenResponse
    {
        public RequestedSecurityToken RequestedSecurityToken { get; set; }
        public Entropy Entropy { get; set; }
        public RequestedProofToken RequestedProofToken { get; set; }
    }
    public class SecurityContextTokenService { }

    /// <summary>A WS-Trust element that is not well formed.</summary>
    public class TrustFormatException : SecurityFormatException
    {
        public TrustFormatException(string message) : base(message) { }
    }

    /// <summary>Random bytes for keys and entropy.</summary>
    internal static class SecretGenerator
    {
        public static byte[] CreateRandomValue(int sizeInBytes)
        {
            byte[] value = new byte[sizeInBytes];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create()) rng.GetBytes(value);
            return value;
        }
    }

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

namespace Microsoft.Web.Services3.Security
{
    /// <summary>An xenc:ReferenceList: the xenc:DataReference and xenc:KeyReference elements it holds.</summary>
    public class ReferenceList : System.Collections.CollectionBase
    {
        public ReferenceList() { }
        public ReferenceList(XmlElement element)
        {
            foreach (XmlNode n in element.ChildNodes) if (n is XmlElement) List.Add(n);
        }
        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement e = document.CreateElement(SoapSecurityNames.EncryptionNamespace, SoapSecurityNames.ReferencedListNode, SoapSecurityNames.EncryptionNamespaceUri);
            foreach (XmlElement r in List) e.AppendChild(document.ImportNode(r, true));
            return e;
        }
    }

    /// <summary>Writes a ds:KeyInfo and reads one, its wsse:SecurityTokenReference children as token references.</summary>
    internal static class KeyInfoHelper
    {
        public static XmlElement GetXmlKeyInfo(XmlDocument document, System.Security.Cryptography.Xml.KeyInfo keyInfo)
        {
            return (XmlElement)document.ImportNode(keyInfo.GetXml(), true);
        }

        public static System.Security.Cryptography.Xml.KeyInfo LoadXmlKeyInfo(XmlElement element)
        {
            System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
            foreach (XmlNode n in element.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null) continue;
                if (e.LocalName == "SecurityTokenReference") keyInfo.AddClause(new SecurityTokenReference(e));
                else keyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoNode(e));
            }
            return keyInfo;
        }
    }
}
