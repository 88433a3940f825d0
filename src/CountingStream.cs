/*
 * Wraps another stream and keeps running totals of the bytes passed through Read and Write. Every
 * other Stream member forwards to the wrapped stream unchanged. The totals only grow through Read
 * and Write. RollbackWritten is the only way to lower the written total, and it also lowers the
 * total of a wrapped CountingStream, so stacked counters stay in step.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;
using System.IO;

internal sealed class CountingStream: Stream
{
    private System.IO.Stream innerStream;

    /// <summary>
    /// Grows by count only after the wrapped Write returns, so a Write that throws in the wrapped
    /// stream is never counted.
    /// </summary>
    private System.Int64 bytesWritten = 0L;

    private System.Int64 bytesRead = 0L;

    public CountingStream(System.IO.Stream stream)
    {
        innerStream = stream;
    }

    public System.Int64 GetBytesWritten()
    {
        CountingStream self = this;
        return self.bytesWritten;
    }

    public System.Int64 GetBytesRead()
    {
        CountingStream self = this;
        return self.bytesRead;
    }

    /// <summary>
    /// Subtracts count from the written total and throws InvalidOperationException if the result is
    /// below zero. For example, with 100 written, a rollback of 30 leaves 70, and a rollback of 120
    /// throws.
    /// </summary>
    public void RollbackWritten(System.Int64 count)
    {
        bytesWritten -= count;
        if (bytesWritten < 0) 
        {
            throw new System.InvalidOperationException();
        }

        // Passing the same count down keeps an inner counter equal to this one when counting
        // streams are nested.
        if (innerStream is CountingStream)
        {
            ((CountingStream)innerStream).RollbackWritten(count);
        }
    }

    public override System.Int32 Read(byte[] buffer, System.Int32 offset, System.Int32 count)
    {
        System.Int32 read = innerStream.Read(buffer, offset, count);
        // Adds what the wrapped stream actually returned rather than count. Asking for 512 bytes
        // and getting 200 adds 200, and the 0 returned at end of stream adds nothing.
        bytesRead += (long)read;
        return read;
    }

    public override void Write(byte[] buffer, System.Int32 offset, System.Int32 count)
    {
        innerStream.Write(buffer, offset, count);
        bytesWritten += count;
    }

    public override System.Boolean CanRead
    {
        get
        {
            CountingStream self = this;
            return self.innerStream.CanRead;
        }
    }

    public override System.Boolean CanSeek
    {
        get
        {
            CountingStream self = this;
            return self.innerStream.CanSeek;
        }
    }

    public override System.Boolean CanWrite
    {
        get
        {
            CountingStream self = this;
            return self.innerStream.CanWrite;
        }
    }

    public override void Flush()
    {
        CountingStream self = this;
        self.innerStream.Flush();
    }

    public override System.Int64 Length
    {
        get
        {
            CountingStream self = this;
            return self.innerStream.Length;
        }
    }

    public override System.Int64 Position
    {
        get
        {
            CountingStream self = this;
            return self.innerStream.Position;
        }
        set
        {
            // Moves the wrapped stream only; neither total changes when seeking.
            innerStream.Seek(value, System.IO.SeekOrigin.Begin);
        }
    }

    public override System.Int64 Seek(System.Int64 offset, System.IO.SeekOrigin origin)
    {
        return innerStream.Seek(offset, origin);
    }

    public override void SetLength(System.Int64 value)
    {
        innerStream.SetLength(value);
    }
}
