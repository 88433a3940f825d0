/*
 * Acts as a stream with no content and no capabilities. Every Can property is false, and Length
 * and Position report 0. Every operation that would read, write, seek, resize or flush throws
 * InvalidOperationException.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;
using System.IO;

internal sealed class EmptyReadStream: Stream
{
    public override System.Boolean CanRead
    {
        get
        {
            return false;
        }
    }

    public override System.Boolean CanSeek
    {
        get
        {
            return false;
        }
    }

    public override System.Boolean CanWrite
    {
        get
        {
            return false;
        }
    }

    public override System.Int64 Length
    {
        get
        {
            return 0L;
        }
    }

    public override void SetLength(System.Int64 value)
    {
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Does nothing, so closing or disposing this stream does not throw even though almost every
    /// other operation does.
    /// </summary>
    public override void Close()
    {
    }

    public override System.Int64 Seek(System.Int64 offset, System.IO.SeekOrigin origin)
    {
        throw new System.InvalidOperationException();
    }

    public override System.Int64 Position
    {
        get
        {
            return 0L;
        }
        set
        {
            throw new System.InvalidOperationException();
        }
    }

    public override void Flush()
    {
        throw new System.InvalidOperationException();
    }

    public override void Write(byte[] buffer, System.Int32 offset, System.Int32 count)
    {
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Throws rather than returning 0, so callers must check CanRead instead of expecting an empty
    /// read.
    /// </summary>
    public override System.Int32 Read(byte[] buffer, System.Int32 offset, System.Int32 count)
    {
        throw new System.InvalidOperationException();
    }
}
