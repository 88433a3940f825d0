using System;
using System.Runtime.InteropServices;

internal sealed partial class CipherBase
{
	// Writes the key blob header into the blob at the offset, as laid out in memory.
	private static void anu(NCryptNative.KeyBlobHeader header, byte[] blob, int offset)
	{
		int size = Marshal.SizeOf(typeof(NCryptNative.KeyBlobHeader));
		IntPtr memory = Marshal.AllocHGlobal(size);
		try
		{
			Marshal.StructureToPtr(header, memory, false);
			Marshal.Copy(memory, blob, offset, size);
		}
		finally
		{
			Marshal.FreeHGlobal(memory);
		}
	}
}
