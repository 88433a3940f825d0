using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

// A list of bytes kept for StoreFactory: ahp writes at an index (the next index appends) and wipes the caller's
// copy, aho reads, ahn counts, ahq clears.
interface IByteStore
{
	void ahp(int index, ref byte value);
	void aho(int index, out byte value);
	int ahn();
	void ahq();
}

// The bytes kept in protected memory (a SecureString, one char a byte); StoreFactory tries it and tests it first.
sealed class ProbeStore : IByteStore
{
	private readonly SecureString chars = new SecureString();

	public void ahp(int index, ref byte value)
	{
		if(index == chars.Length) chars.AppendChar((char)value); else chars.SetAt(index, (char)value);
		value = 0;
	}

	public void aho(int index, out byte value)
	{
		if(index < 0 || index >= chars.Length) throw new ArgumentOutOfRangeException("index");
		IntPtr copy = Marshal.SecureStringToGlobalAllocUnicode(chars);
		try { value = (byte)Marshal.ReadInt16(copy, 2 * index); }
		finally { Marshal.ZeroFreeGlobalAllocUnicode(copy); }
	}

	public int ahn() { return chars.Length; }

	public void ahq() { chars.Clear(); }

	public void Dispose() { chars.Dispose(); }
}

// The bytes in a managed list, where the protected store is not to be had.
sealed class FallbackStore : IByteStore
{
	private readonly List<byte> bytes = new List<byte>();

	public void ahp(int index, ref byte value)
	{
		if(index == bytes.Count) bytes.Add(value); else bytes[index] = value;
		value = 0;
	}

	public void aho(int index, out byte value) { value = bytes[index]; }

	public int ahn() { return bytes.Count; }

	public void ahq() { bytes.Clear(); }
}
