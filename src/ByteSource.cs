using System;

// A stream of bytes as the obfuscator's runtime sees it (XorStream reads and writes through one).
abstract class ByteSource
{
	public abstract Boolean CanRead();
	public abstract Boolean CanSeek();
	public abstract Boolean CanWrite();
	public abstract void Flush2();
	public abstract Int64 Length();
	public abstract Int64 Position();
	public abstract void SetPosition(Int64 value);
	public abstract void Write2(Byte[] array, Int32 offset, Int32 count);
	public abstract Int32 Read2(Byte[] array, Int32 offset, Int32 count);
	public abstract Int64 Seek2(Int64 offset, Int32 origin);
	public abstract void SetLength(Int64 value);
}
