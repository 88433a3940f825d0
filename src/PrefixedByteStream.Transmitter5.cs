/*
 * Stream wrapper that returns one pending byte, the first element of the supplied array, before
 * any data from the wrapped stream. ReadByte, Read and BeginRead each consume that byte through
 * the same null check. A read that consumes it returns only that one byte. BeginRead wraps that
 * result in a completed async result, which EndRead recognizes and unwraps instead of calling the
 * base.
 */
using System;
using System.IO;

internal sealed class PrefixedByteStream : StreamWrapperBase
{
	private byte[] _bufz;

	public PrefixedByteStream(Stream _, byte[] bufz) : base(_)
	{
		_bufz = bufz;
	}

	private bool ReadSpecial(byte[] buffer, int offset, int count, out int rc)
	{
		if (_bufz != null)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958875918));
			}
			if (offset >= buffer.Length)
			{
				throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958875905));
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958875960));
			}

			// A zero-count read returns 0 and keeps the byte for the next read.
			if (count == 0)
			{
				rc = 0;
			}
			else
			{
				// Only one byte is delivered whatever count is: a Read with count 10 returns 1,
				// and the next Read goes to the wrapped stream.
				buffer[offset] = _bufz[0];
				_bufz = null;
				rc = 1;
			}

			return true;
		}
		else
		{
			// False tells the caller to delegate to the wrapped stream; this -1 is not returned to
			// callers.
			rc = -1;
			return false;
		}
	}

	public override int ReadByte()
	{
		if (_bufz != null)
		{
			int result = _bufz[0];
			_bufz = null;
			return result;
		}
		else return base.ReadByte();
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		if (ReadSpecial(buffer, offset, count, out int rc)) return rc;
		return base.Read(buffer, offset, count);
	}

	public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
	{
		if (ReadSpecial(buffer, offset, count, out int rc))
		{
			return new CompletedAsyncResult<int>(rc, callback, state);
		}

		return base.BeginRead(buffer, offset, count, callback, state);
	}

	public override int EndRead(IAsyncResult asyncResult)
	{
		// Results from BeginRead's shortcut are ended here; all others belong to the wrapped
		// stream.
		if (asyncResult is CompletedAsyncResult<int> result) return CompletedAsyncResult<int>.End(result);
		return base.EndRead(asyncResult);
	}
}
