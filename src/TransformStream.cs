/*
 * Wraps a stream in one direction, which is fixed at construction. Reads pass the inner stream's
 * bytes through the wrapper's DecryptBytes, and writes pass through EncryptBytes before
 * forwarding. Using the other direction, or seeking, Length or Position, throws
 * NotImplementedException. Flush does nothing and leaves the inner stream alone.
 */
using System;
using System.IO;

internal sealed class TransformStream : Stream
{

	private ZipCryptoKeys wrapper;

	private Stream innerStream;

	private StreamDirection mode;

	public TransformStream(Stream innerStream, ZipCryptoKeys wrapper, StreamDirection mode)
	{
		this.wrapper = wrapper;
		this.innerStream = innerStream;
		this.mode = mode;
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		if (mode == StreamDirection.Writing)
			throw new NotImplementedException();

		// Reads into a scratch array so that DecryptBytes sees the data from index 0. Only the c
		// bytes actually read are copied, so a result of 0 at end of stream copies nothing.
		byte[] b = new byte[count];
		int c = innerStream.Read(b, 0, count);
		byte[] d = this.wrapper.DecryptBytes(b, c);
		for (int i = 0; i < c; i++)
		{
			buffer[offset + i] = d[i];
		}
		return c;
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		if (mode == StreamDirection.Reading)
			throw new NotImplementedException();

		if (count == 0) return;

		byte[] b = null;
		// A nonzero offset is copied to a zero-based array. With offset 0 the caller's array goes
		// through directly, with count marking how much of it to use.
		if (offset != 0)
		{
			b = new byte[count];
			for (int i = 0; i < count; i++)
				b[i] = buffer[offset + i];
		}
		else
		{
			b = buffer;
		}

		byte[] a = this.wrapper.EncryptBytes(b, count);
		// The whole array returned by EncryptBytes is written, whatever its length.
		this.innerStream.Write(a, 0, a.Length);
	}

	public override bool CanRead
	{
		get
		{
			return this.mode == StreamDirection.Reading;
		}
	}

	public override bool CanSeek
	{
		get
		{
			return false;
		}
	}

	public override bool CanWrite
	{
		get
		{
			return this.mode == StreamDirection.Writing;
		}
	}

	public override void Flush()
	{
	}

	public override long Length
	{
		get
		{
			throw new NotImplementedException();
		}
	}

	public override long Position
	{
		get
		{
			throw new NotImplementedException();
		}
		set
		{
			throw new NotImplementedException();
		}
	}

	public override long Seek(long offset, SeekOrigin origin)
	{
		throw new NotImplementedException();
	}

	public override void SetLength(long value)
	{
		throw new NotImplementedException();
	}
}
