using System;
using System.Xml;

#pragma warning disable 0618
internal sealed class XmlAttributeHelper
{
    /// <summary>
    /// Returns whether this attribute has no prefix and carries the namespace declaration name.
    /// </summary>
    public static bool IsDefaultNamespaceDeclaration(XmlAttribute attr)
    {
        return attr.Prefix.Length == 0 && attr.LocalName.Equals(StringDecoder.GetString(1539973253));
    }

    /// <summary>
    /// Returns whether this is such a declaration attribute without any namespace
    /// associated with it.
    /// </summary>
    public static bool IsEmptyDefaultNamespace(XmlAttribute attr)
    {
        return IsDefaultNamespaceDeclaration(attr) && attr.Value.Length == 0;
    }

    /// <summary>
    /// Returns whether both the prefix and the name are empty.
    /// </summary>
    public static bool AreBothEmpty(string prefix, string name)
    {
        // Both arguments must be non-null, because Length is read without a null check.
        return prefix.Length == 0 && name.Length == 0;
    }

    /// <summary>
    /// Returns whether this attribute is a namespace declaration. If this method returns
    /// true, the prefix and the value of the declaration are set.
    /// </summary>
    /// <param name="attr">The attribute to inspect.</param>
    /// <param name="prefix">The prefix in the namespace declaration, if it is a namespace declaration.</param>
    /// <param name="value">The name in the namespace declaration, if it is a namespace declaration.</param>
    public static bool TryGetNamespaceDeclaration(XmlAttribute attr, ref string prefix, ref string value)
    {
        // When false is returned, prefix and value keep whatever the caller passed in.
        if (attr.Prefix == StringDecoder.GetString(1539973253)) {
            prefix = attr.LocalName;
            value = attr.Value;
            return true;
        }

        // The unprefixed form declares the empty prefix.
        if (attr.Prefix.Length == 0 && attr.LocalName == StringDecoder.GetString(1539973253)) {
            prefix = string.Empty;
            value = attr.Value;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns whether this prefix/localName pair forms a namespace declaration.
    /// </summary>
    /// <param name="prefix">The prefix portion of the attribute.</param>
    /// <param name="value">The localName of the attribute.</param>
    /// <param name="name">The name of the namespace being declared, if this returns true; otherwise <code>null</code>.</param>
    public static bool TryGetNamespaceUri(string prefix, string value, out string name)
    {
        if (prefix == StringDecoder.GetString(1539973253))
        {
            name = value;
            return true;
        }

        // A prefix matching the marker is handled above, so this branch only sees empty prefixes.
        if (prefix.Length == 0 && value == StringDecoder.GetString(1539973253))
        {
            name = string.Empty;
            return true;
        }

        name = null;
        return false;
    }
    
    public static bool IsNamespacePair(string a, string b)
    {
        // The check is ordered, so swapping a and b returns false.
        return a == StringDecoder.GetString(1539968407) && b == StringDecoder.GetString(1539968397);
    }

    public static string[] SplitTokens(string attrValue)
    {
        if (attrValue == null)
            return null;

        // Splitting on null separators splits on whitespace, so runs of whitespace produce empty
        // entries that the loop below drops.
        string[] tokens = attrValue.Split(null);

        int idx = 0, i;
        string token;
        // Compacts in place: idx never passes i, so a write never overwrites a token not yet read.
        for (i = 0; i < tokens.Length; i++) {
            token = tokens[i];

            // A token equal to this marker is kept as an empty string, unlike empty split entries,
            // which are discarded.
            if (token == StringDecoder.GetString(1540010550))
                tokens[idx++] = string.Empty;
            else if (tokens[i].Length > 0)
                tokens[idx++] = token;
        }

        // If nothing was dropped, the split array is returned without a copy.
        if (idx == tokens.Length)
            return tokens;

        string[] value = new string[idx];
        Array.Copy(tokens, value, idx);
        return value;
    }
}

#pragma warning restore 0618
