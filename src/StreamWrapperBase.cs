using System;
using System.IO;

// A stream that hands every call on to the stream it wraps; subclasses change the calls they need.
internal abstract class StreamWrapperBase : Stream
{
    private readonly Stream innerStream;

    protected StreamWrapperBase(Stream innerStream)
    {
        if (innerStream == null)
            throw new ArgumentNullException(nameof(innerStream));
        this.innerStream = innerStream;
    }

    public override bool CanRead => innerStream.CanRead;
    public override bool CanSeek => innerStream.CanSeek;
    public override bool CanWrite => innerStream.CanWrite;
    public override bool CanTimeout => innerStream.CanTimeout;
    public override long Length => innerStream.Length;

    public override long Position
    {
        get => innerStream.Position;
        set => innerStream.Position = value;
    }

    public override int ReadTimeout
    {
        get => innerStream.ReadTimeout;
        set => innerStream.ReadTimeout = value;
    }

    public override int WriteTimeout
    {
        get => innerStream.WriteTimeout;
        set => innerStream.WriteTimeout = value;
    }

    public override int Read(byte[] buffer, int offset, int count) => innerStream.Read(buffer, offset, count);
    public override int ReadByte() => innerStream.ReadByte();
    public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state) => innerStream.BeginRead(buffer, offset, count, callback, state);
    public override int EndRead(IAsyncResult asyncResult) => innerStream.EndRead(asyncResult);
    public override void Write(byte[] buffer, int offset, int count) => innerStream.Write(buffer, offset, count);
    public override void WriteByte(byte value) => innerStream.WriteByte(value);
    public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state) => innerStream.BeginWrite(buffer, offset, count, callback, state);
    public override void EndWrite(IAsyncResult asyncResult) => innerStream.EndWrite(asyncResult);
    public override void Flush() => innerStream.Flush();
    public override long Seek(long offset, SeekOrigin origin) => innerStream.Seek(offset, origin);
    public override void SetLength(long value) => innerStream.SetLength(value);
    public override void Close()
    {
        innerStream.Close();
        base.Close();
    }
}
