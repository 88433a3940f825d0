using System;
using System.IO;

sealed class XorStream : ByteSource
{
	private readonly Stream _S;
	private readonly Int32 _Password;

	public XorStream(Stream s, Int32 password)
	{
		this._S = s;
		this._Password = password ^ unchecked((Int32)0xDEADDE4D);
	}
	public Stream GetStream() { return this._S; }
	public override Boolean CanRead() { return this.GetStream().CanRead; }
	public override Boolean CanSeek() { return this.GetStream().CanSeek; }
	public override Boolean CanWrite() { return this.GetStream().CanWrite; }
	public override void Flush2()
	{
		this.GetStream().Flush();
	}
	public override Int64 Length() { return this.GetStream().Length; }
	public override Int64 Position() { return this.GetStream().Position; }
	public override void SetPosition(Int64 value) { this.GetStream().Position = value; }

	private Byte EncryptByte(Byte B, UInt32 LocPosition)
	{
		unchecked
		{
			Byte PasswordByte = (Byte)(_Password ^ (Int32)LocPosition);
			return (Byte)(B ^ PasswordByte);
		};
	}
	public override void Write2(Byte[] Array, Int32 Offset, Int32 Count)
	{
		unchecked
		{
			UInt32 LocPosition = (UInt32)this.Position();
			Byte[] EncryptedArray = new Byte[Count];
			for (UInt32 i = 0; i < Count; i++)
			{
				EncryptedArray[i] = EncryptByte(Array[i + Offset], LocPosition + i);
			}
			this.GetStream().Write(EncryptedArray, 0, Count);
		}
	}
	public override int Read2(Byte[] Array, Int32 Offset, Int32 Count)
	{
		UInt32 LocPosition = (UInt32)this.Position();
		Int32 Result = this.GetStream().Read(Array, Offset, Count);
		for (Int32 i = Offset + Result, j = Offset; j < i; j++)
		{
			unchecked
			{
				Array[j] = EncryptByte(Array[j], LocPosition++);
			};
		}
		return Result;
	}
	public override Int64 Seek2(Int64 Offset, Int32 Origin)
	{
		SeekOrigin LocOrigin;
		switch (Origin)
		{
			case (Int32)System.IO.SeekOrigin.Begin:
				LocOrigin = System.IO.SeekOrigin.Begin;
				break;
			case (Int32)System.IO.SeekOrigin.Current:
				LocOrigin = System.IO.SeekOrigin.Current;
				break;
			case (Int32)System.IO.SeekOrigin.End:
				LocOrigin = System.IO.SeekOrigin.End;
				break;
			default:
				throw new ArgumentException();
		}
		return this.GetStream().Seek(Offset, LocOrigin);
	}
	public override void SetLength(Int64 Value)
	{
		this.GetStream().SetLength(Value);
	}
}
