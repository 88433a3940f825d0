using System;
using System.IO;

internal sealed class BufferedReadStream : StreamWrapperBase
{

	private byte[] readAheadBuffer;

	private int readAheadLength;

	private int readAheadOffset;

	private bool readBeforeFirstWrite;

	public BufferedReadStream(Stream stream, bool readBeforeFirstWrite) : base(stream)
	{
		this.readBeforeFirstWrite = readBeforeFirstWrite;
	}

	public override bool CanWrite
	{
		get
		{
			return false;
		}
	}

	public override bool CanSeek
	{
		get
		{
			return false;
		}
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		int bytesRead = 0;

		if (readAheadOffset < readAheadLength)
		{
			bytesRead = Math.Min(count, readAheadLength - readAheadOffset);
			Buffer.BlockCopy(readAheadBuffer, readAheadOffset, buffer, offset, bytesRead);
			readAheadOffset += bytesRead;

			if (bytesRead == count || !readBeforeFirstWrite)
				return bytesRead;

			offset += bytesRead;
			count -= bytesRead;
		}

		return bytesRead + base.Read(buffer, offset, count);
	}

	public override int ReadByte()
	{
		if (readAheadOffset < readAheadLength)
		{
			return readAheadBuffer[readAheadOffset++];
		}
		else
		{
			return base.ReadByte();
		}
	}

	public int ReadExactly(byte[] buffer, int offset, int count)
	{
		// NOTE: Stream provides a Read method that will read at least one byte, but won't 
		// wait for as many bytes as you request (for efficiency).  This method is basically
		// the same as Stream.Read except that it blocks until count bytes have been read from
		// the stream, making for a possible performance hit if that's not what you want.
		//
		int bytesRead;
		int totalBytesRead = 0;

		while (totalBytesRead < count && (bytesRead = Read(buffer, offset + totalBytesRead, count - totalBytesRead)) != 0)
		{
			totalBytesRead += bytesRead;
		}

		return totalBytesRead;
	}

	public void PushBack(byte[] buffer, int offset, int count)
	{
		if (count == 0)
			return;

		if (readAheadOffset == readAheadLength)
		{
			if (readAheadBuffer == null || readAheadBuffer.Length < count)
			{
				readAheadBuffer = new byte[count];
			}
			readAheadOffset = 0;
			readAheadLength = count;
		}
		else if (count <= readAheadOffset)
		{
			readAheadOffset -= count;
		}
		else if (count <= readAheadBuffer.Length - readAheadLength + readAheadOffset)
		{
			Buffer.BlockCopy(readAheadBuffer, readAheadOffset, readAheadBuffer, count, readAheadLength - readAheadOffset);
			readAheadLength += count - readAheadOffset;
			readAheadOffset = 0;
		}
		else
		{
			byte[] newBuffer = new byte[count + readAheadLength - readAheadOffset];
			Buffer.BlockCopy(readAheadBuffer, readAheadOffset, newBuffer, count, readAheadLength - readAheadOffset);
			readAheadLength += count - readAheadOffset;
			readAheadOffset = 0;
			readAheadBuffer = newBuffer;
		}

		Buffer.BlockCopy(buffer, offset, readAheadBuffer, readAheadOffset, count);
	}
}
