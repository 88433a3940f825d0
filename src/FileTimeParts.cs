using System.Runtime.InteropServices;

// A Win32 FILETIME: the two halves of a count of 100-nanosecond ticks since 1601.
[StructLayout(LayoutKind.Sequential)]
internal struct FileTimeParts
{
    internal uint dwLowDateTime;
    internal uint dwHighDateTime;
}
