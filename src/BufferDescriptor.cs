using System;
using System.Runtime.InteropServices;

/// <summary>SSPI's SecBufferDesc, as NativeBuffer names its fields (MemHeader's layout).</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct BufferDescriptor
{
    public uint Version;
    public uint Count;
    public IntPtr Buffers;
}

/// <summary>SSPI's SecBuffer, as NativeBuffer names its fields (Buf's layout).</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct BufferEntry
{
    public uint Size;
    public uint BufferType;
    public IntPtr Buffer;
}
