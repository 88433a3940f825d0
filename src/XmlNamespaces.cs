using System.Xml;

/// <summary>The namespace helpers NamespaceStack and XmlNodeWriter call: XmlAttributeHelper's, under their 002 names.</summary>
internal static class XmlNamespaces
{
    public static bool IsXmlPrefixBinding(string prefix, string uri)
    {
        return XmlAttributeHelper.IsNamespacePair(prefix, uri);
    }

    public static bool IsXmlnsPrefixBinding(string prefix, string uri)
    {
        return XmlAttributeHelper.AreBothEmpty(prefix, uri);
    }

    public static string[] SplitPrefixList(string prefixList)
    {
        return XmlAttributeHelper.SplitTokens(prefixList);
    }

    public static bool TryGetNamespaceDeclaration(XmlAttribute attribute, ref string prefix, ref string uri)
    {
        return XmlAttributeHelper.TryGetNamespaceDeclaration(attribute, ref prefix, ref uri);
    }
}
