/// <summary>
/// The canonical XML writer under the names the 002 serializer calls: EscapingTextWriter, whose encoded bytes go to WriteBuffer.
/// </summary>
internal abstract class IWriteTarget : EscapingTextWriter
{
    internal enum EscapeMode
    {
        Text,
        Attribute,
        CData
    }

    protected abstract void WriteBuffer(byte[] buffer, int offset, int count, bool flush);

    protected override void WriteEncodedBytes(byte[] buffer, int offset, int count, bool flush)
    {
        WriteBuffer(buffer, offset, count, flush);
    }

    public void WriteString(string text)
    {
        WriteRaw(text);
    }

    public void WriteEscaped(string text, EscapeMode mode)
    {
        WriteEscaped(text, mode == EscapeMode.Attribute ? AttributeMode.Attribute : mode == EscapeMode.CData ? AttributeMode.CData : AttributeMode.Text);
    }

    /// <summary>Outside the document element a comment is set on its own line, as canonical XML has it.</summary>
    public void WriteComment(string text, WriteState2 state)
    {
        WriteOutside("<!--" + text + "-->", state);
    }

    public void WriteProcessingInstruction(string name, string value, WriteState2 state)
    {
        WriteOutside(value != null && value.Length > 0 ? "<?" + name + " " + value + "?>" : "<?" + name + "?>", state);
    }

    public void WriteWhitespace(string text)
    {
        WriteEscaped(text, EscapeMode.Text);
    }

    /// <summary>Writes what is buffered to the target.</summary>
    public void arm()
    {
        Flush();
    }

    private void WriteOutside(string markup, WriteState2 state)
    {
        if (state == WriteState2.AfterDocumentElement) WriteChar('\n');
        WriteRaw(markup);
        if (state == WriteState2.BeforeDocumentElement) WriteChar('\n');
    }
}

/// <summary>Where a node stands against the document element, which decides the line breaks around comments and instructions.</summary>
internal enum WriteState2
{
    BeforeDocumentElement,
    InsideDocumentElement,
    AfterDocumentElement
}
