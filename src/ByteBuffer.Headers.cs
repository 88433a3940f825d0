// The members MimePartWriter (Transmitter4) writes its part headers with.
internal sealed partial class ByteBuffer
{
    public ByteBuffer() : this(256)
    {
    }

    public void WriteAscii(string s) => Write(s);

    public int GetCount() => GetPosition();

    public void Clear() => Reset();
}
