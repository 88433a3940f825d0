using System;
using System.Runtime.InteropServices;

// SSPI's SecBufferDesc: the header UnmanagedBuffer's memory starts with, its one SecBuffer (Buf) right after.
[StructLayout(LayoutKind.Sequential)]
internal struct MemHeader
{
	public uint Version;
	public uint Count;
	public IntPtr Buffers;
}

// SSPI's SecBuffer: size, type and the buffer (pbuf) that SSPI allocated.
[StructLayout(LayoutKind.Sequential)]
internal struct Buf
{
	public uint Size;
	public uint Type;
	public IntPtr pbuf;
}

internal static class Win32Native
{
	// Frees a buffer SSPI allocated (FreeContextBuffer).
	[DllImport("secur32.dll", EntryPoint = "FreeContextBuffer")]
	internal static extern int Free(IntPtr buffer);
}
