/*
 * Wraps a stream together with a pushed-back byte array whose first byte is served before anything
 * from the wrapped stream. Read, BeginRead and ReadByte each hand out that byte once and then
 * clear the array, so later calls go to the base class. The remaining bytes of the array are never
 * returned.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;

internal sealed class PushbackStream: StreamWrapperBase
{
    private byte[] _pushedBack;

    public PushbackStream(System.IO.Stream stream, byte[] pushedBack): base(stream)
    {
        _pushedBack = pushedBack;
    }

    /// <summary>
    /// Returns false when nothing is pushed back, so callers fall through to the base read.
    /// Otherwise it checks the arguments and copies at most one byte. A Read asking for 100 bytes
    /// therefore returns 1, and callers must loop for more. A count of 0 returns 0 and leaves the
    /// byte pending.
    /// </summary>
    private bool TryReadPushedBack(byte[] buffer, System.Int32 offset, System.Int32 count, out System.Int32 bytesRead)
    {
        if (_pushedBack != null) 
        {
            if (buffer == null) 
            {
                throw new System.ArgumentNullException(StringDecoder.GetString(1539970527));
            }

            if (offset >= buffer.Length) 
            {
                throw new System.ArgumentOutOfRangeException(StringDecoder.GetString(1539970504));
            }

            if (count < 0) 
            {
                throw new System.ArgumentOutOfRangeException(StringDecoder.GetString(1539970501));
            }

            if (count == 0) 
            {
                bytesRead = 0;
            }
            else
            {
                buffer[offset] = _pushedBack[0];
                _pushedBack = null;
                bytesRead = 1;
            }

            return true;
        }

        bytesRead = -1;
        return false;
    }

    public override int ReadByte()
    {
        if (_pushedBack != null) 
        {
            System.Int32 value;
            value = _pushedBack[0];
            _pushedBack = null;
            return value;
        }

        return base.ReadByte();
    }

    public override System.Int32 Read(byte[] buffer, System.Int32 offset, System.Int32 count)
    {
        System.Int32 n;
        if (TryReadPushedBack(buffer, offset, count, out n))
        {
            return n;
        }

        return base.Read(buffer, offset, count);
    }

    public override System.IAsyncResult BeginRead(byte[] buffer, System.Int32 offset, System.Int32 count, System.AsyncCallback callback, System.Object state)
    {
        System.Int32 s;
        if (TryReadPushedBack(buffer, offset, count, out s))
        {
            // The pushed-back byte is already in the buffer, so a finished result is returned;
            // EndRead recognises this type and does not pass it to the base.
            return new CompletedAsyncResult<System.Int32>(s, callback, state);
        }

        return base.BeginRead(buffer, offset, count, callback, state);
    }

    public override System.Int32 EndRead(System.IAsyncResult asyncResult)
    {
        if (asyncResult is CompletedAsyncResult<System.Int32>) 
        {
            return CompletedAsyncResult<System.Int32>.End(asyncResult);
        }

        return base.EndRead(asyncResult);
    }
}
