/// <summary>Where EscapingTextWriter puts a line break around an element or attribute it writes: after it (Default) or before it (Content).</summary>
internal enum EscapeMode
{
    Default,
    Content
}

internal abstract partial class EscapingTextWriter
{
    /// <summary>How EscapeChars escapes: as an attribute value (Attribute), turning CR LF into LF (Attribute2), or as text.</summary>
    internal enum AttributeMode
    {
        None,
        Attribute,
        Attribute2,
        Text,
        CData
    }

    public void WriteRaw(string text)
    {
        foreach (char c in text) WriteChar(c);
    }

    public unsafe void WriteEscapedText(string text)
    {
        fixed (char* p = text) EscapeChars(p, p + text.Length, AttributeMode.None);
    }

    public unsafe void WriteEscaped(string text, AttributeMode mode)
    {
        fixed (char* p = text) EscapeChars(p, p + text.Length, mode);
    }
}
