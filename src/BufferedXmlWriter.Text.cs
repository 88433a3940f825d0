// Where WriteStartTag/WriteAttribute put a line break: before the tag (BeginTag) or after it (EndTag).
internal enum TagLayout
{
    BeginTag,
    EndTag
}

abstract partial class BufferedXmlWriter
{
    // How Escape writes text: as plain text, as an attribute value, or as canonical content (CR LF turned into LF).
    internal enum EscapeMode
    {
        None,
        AttributeValue,
        ContentCanonical
    }

    public void WriteString(string text)
    {
        foreach (char c in text) WriteChar(c);
    }

    public void WriteName(string name)
    {
        Escape(name, EscapeMode.None);
    }

    public unsafe void Escape(string text, EscapeMode mode)
    {
        fixed (char* p = text) Escape(p, p + text.Length, mode);
    }
}

// What NamespaceManager asks of the element it declares namespaces for.
internal interface INamespaceResolver
{
    string LookupNamespace(string prefix);

    string Describe();
}
