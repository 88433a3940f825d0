using System;

// The frames FrameReader reads from the packed licence resource: a payload length (4 bytes) and the payload, padded
// to the frame cipher's block and put through it. That cipher, its block and its key are not in the sources (nor is
// the resource, see StreamFactory), so a frame is refused, never guessed at.
internal class FrameCodec
{
	private const string Unknown = "The frame cipher of the licence check resource is unknown.";

	public static int ReadInt32(byte[] buffer, int offset) => BitConverter.ToInt32(buffer, offset);

	public static int GetPaddedLength(int count) => throw new NotSupportedException(Unknown);

	public byte[] Transform(byte[] data, bool encrypt) => throw new NotSupportedException(Unknown);
}

// What FrameReader.ReadFramed is given beside its source; it reads nothing of it.
internal sealed class ReadContext
{
}
