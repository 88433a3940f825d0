/*
 * Buffers characters, encodes them to UTF-8 with one stateful encoder and hands the bytes to the
 * subclass's WriteBytes. The tag, attribute and escape helpers here write through WriteChar,
 * WriteString and WriteName. WriteChar flushes non-finally when the char buffer is full, while the
 * public Flush passes true to both the encoder and WriteBytes.
 */
using System.Text;

abstract partial class BufferedXmlWriter
{
    private readonly Encoder _encoder; // stateful
    private readonly byte[] _buffer; // receives the encoded content of _charBuffer
    private readonly char[] _charBuffer; // output buffer; copied to _buffer after transformation
    private int _charStart; // index of first blank slot in _charBuffer
    protected abstract void WriteBytes(byte[] buffer, int start, int count, bool flush);

    protected BufferedXmlWriter()
        : base()
    {
        _encoder = s_encoding.GetEncoder();
        _charBuffer = new char[_charLength];
        _buffer = new byte[_bufferLength];
    }

    private const  int _intBase = 2; // initial char count
    private const int _bufferLength = 1012; // size of buffer; used by encoder
    /// <summary>
    /// This gives 252 chars. UTF-8 needs at most 3 bytes per char, so a full buffer encodes to at
    /// most 756 bytes plus a few carried over by the encoder, within the 1012-byte _buffer.
    /// </summary>
    private const  int _charLength = _intBase * 126; // size of charBuffer
    /// <summary>
    /// Passing false means no byte order mark is emitted.
    /// </summary>
    private static readonly UTF8Encoding s_encoding = new UTF8Encoding(false); // encoder; not BigEndian

    public void WriteChar(char c)
    {
        // Flushing first keeps writes inside the 252 slots: the 253rd char triggers a non-final
        // flush and then lands at index 0.
        if (_charStart >= _charLength)
            Flush(false);
        _charBuffer[_charStart++] = c;
    }

    public void WriteStartTag(string name, TagLayout nl)
    {
        // BeginTag puts the newline before the tag and EndTag after it; other layouts add none.
        if (nl == TagLayout.BeginTag) WriteChar('\n');
        WriteString("<");
        WriteName(name);
        WriteString(">");
        if (nl == TagLayout.EndTag) WriteChar('\n');
    }

    public void WriteAttribute(string name, string value, TagLayout nl)
    {
        if (nl == TagLayout.BeginTag) WriteChar('\n');

        WriteString(StringDecryptor.GetString(-1958908003));
        WriteString(name);

        // A null or empty value writes no space and no value, only the name between the two fixed
        // strings.
        if (value != null)
        {
            if (value.Length > 0)
            {
                WriteChar(' ');
                WriteName(value);
            }
        }

        WriteString(StringDecryptor.GetString(-1958908060));

        if (nl == TagLayout.EndTag) WriteChar('\n');
    }

    private unsafe void Escape(char* start, char* end, EscapeMode mode)
    {
        bool lastR = false;

        for (char* current = start; current < end; current++)
        {
            switch (*current)
            {
                case '\r':
                    // ContentCanonical turns CR into LF and drops an LF that directly follows a
                    // CR, so a\r\nb comes out as a\nb; other modes write CR as a character
                    // reference.
                    if (mode == EscapeMode.ContentCanonical) WriteChar('\n');
                    else WriteString("&#xD;");
                    break;

                case '\n':
                    if (mode == EscapeMode.AttributeValue) WriteString("&#xA;");
                    else if (mode == EscapeMode.ContentCanonical)
                    {
                        if (!lastR) WriteChar(*current);
                    }
                    else WriteChar(*current);
                    break;

                case '\t':
                    // Attribute mode escapes tab, LF and the double quote but leaves > raw; other
                    // modes do the opposite for > and the quote.
                    if (mode == EscapeMode.AttributeValue) WriteString("&#x9;");
                    else WriteChar(*current);
                    break;

                case '&':
                    WriteString("&amp;");
                    break;

                case '<':
                    WriteString("&lt;");
                    break;

                case '>':
                    if (mode != EscapeMode.AttributeValue)
                        WriteString("&gt;");
                    else
                        WriteChar(*current);
                    break;

                case '"':
                    if (mode == EscapeMode.AttributeValue)
                        WriteString("&quot;");
                    else
                        WriteChar(*current);
                    break;

                default:
                    WriteChar(*current);
                    break;
            }

            lastR = (*current == '\r');
        }
    }

    public void Flush()
    {
        // flushing data in buffer while the streams are open
        Flush(true);
    }

    protected virtual void OnFlushed()
    {
    }

    private void Flush(bool final)
    {
        if (_charStart > 0)
        {
            // Non-final flushes let the encoder keep a trailing high surrogate for the next chunk;
            // a final flush makes it emit all pending state.
            int count = _encoder.GetBytes(_charBuffer, 0, _charStart, _buffer, 0, final);

            // byte[] buffer, int offset, int count, bool flush
            WriteBytes(_buffer, 0, count, final);

            _charStart = 0;
        }
    }
}
