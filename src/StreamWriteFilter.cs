/// <summary>
/// Forwards each write to the wrapped stream and flushes it only when the flush flag is set;
/// GetInnerStream returns that stream.
/// </summary>
internal sealed class StreamWriteFilter : IWriteTarget
{
    private readonly System.IO.Stream innerStream;

    public StreamWriteFilter(System.IO.Stream stream)
    {
        innerStream = stream;
    }

    protected override void WriteBuffer(byte[] buffer, int offset, int count, bool flush)
    {
        innerStream.Write(buffer, offset, count);
        if (flush)
        {
            innerStream.Flush();
        }
    }

    internal System.IO.Stream GetInnerStream()
    {
        return innerStream;
    }
}
