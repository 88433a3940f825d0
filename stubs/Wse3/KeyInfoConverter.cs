// Stands in for WSE 3.0's internal comparison and KeyInfo helpers, on System.Xml and System.Security.Cryptography.Xml.
using System;
using System.Security.Cryptography.Xml;
using System.Xml;
using Microsoft.Web.Services3.Security;

internal static class KeyInfoConverter
{
    /// <summary>The first SecurityTokenReference of the KeyInfo, read from XML where needed.</summary>
    public static SecurityTokenReference FromKeyInfo(KeyInfo keyInfo)
    {
        if (keyInfo == null) return null;
        foreach (object clause in keyInfo)
        {
            if (clause is SecurityTokenReference) return (SecurityTokenReference)clause;
            KeyInfoNode node = clause as KeyInfoNode;
            if (node != null && node.Value != null && node.Value.LocalName == "SecurityTokenReference") return new SecurityTokenReference(node.Value);
        }
        return null;
    }

    public static KeyInfo ToKeyInfo(SecurityTokenReference reference)
    {
        KeyInfo keyInfo = new KeyInfo();
        if (reference != null) keyInfo.AddClause(reference);
        return keyInfo;
    }

    public static bool AreEqual(byte[] a, byte[] b)
    {
        if (a == null || b == null) return a == b;
        if (a.Length != b.Length) return false;
        for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
        return true;
    }

    public static int ComputeHashCode(byte[] a)
    {
        int h = 0;
        if (a != null) foreach (byte x in a) h = h * 31 + x;
        return h;
    }

    public static int CompareAttributes(XmlAttribute a, XmlAttribute b)
    {
        int c = string.CompareOrdinal(a.NamespaceURI, b.NamespaceURI);
        if (c == 0) c = string.CompareOrdinal(a.LocalName, b.LocalName);
        return c != 0 ? c : string.CompareOrdinal(a.Value, b.Value);
    }

    /// <summary>Compares two elements by name, attributes (less the excluded ones) and content; 0 when equal.</summary>
    public static int CompareNodes(XmlElement a, XmlElement b, XmlQualifiedName[] excluded)
    {
        if (a == null || b == null) return a == b ? 0 : (a == null ? -1 : 1);
        int c = string.CompareOrdinal(a.NamespaceURI, b.NamespaceURI);
        if (c == 0) c = string.CompareOrdinal(a.LocalName, b.LocalName);
        if (c != 0) return c;
        System.Collections.Generic.List<XmlAttribute> x = Kept(a, excluded), y = Kept(b, excluded);
        if (x.Count != y.Count) return x.Count - y.Count;
        x.Sort(CompareAttributes); y.Sort(CompareAttributes);
        for (int i = 0; i < x.Count; i++) if ((c = CompareAttributes(x[i], y[i])) != 0) return c;
        XmlNodeList ca = a.ChildNodes, cb = b.ChildNodes;
        if (ca.Count != cb.Count) return ca.Count - cb.Count;
        for (int i = 0; i < ca.Count; i++)
        {
            if (ca[i] is XmlElement && cb[i] is XmlElement) c = CompareNodes((XmlElement)ca[i], (XmlElement)cb[i], excluded);
            else c = string.CompareOrdinal(ca[i].Value, cb[i].Value);
            if (c != 0) return c;
        }
        return 0;
    }

    private static System.Collections.Generic.List<XmlAttribute> Kept(XmlElement e, XmlQualifiedName[] excluded)
    {
        System.Collections.Generic.List<XmlAttribute> list = new System.Collections.Generic.List<XmlAttribute>();
        foreach (XmlAttribute at in e.Attributes)
        {
            if (at.Prefix == "xmlns" || at.Name == "xmlns") continue;
            bool skip = false;
            if (excluded != null) foreach (XmlQualifiedName q in excluded) if (q.Name == at.LocalName && q.Namespace == at.NamespaceURI) skip = true;
            if (!skip) list.Add(at);
        }
        return list;
    }
}
