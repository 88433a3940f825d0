using System;
using System.Runtime.InteropServices;

// How a credentials handle is used (SSPI's fCredentialUse).
internal enum SecurityFlags
{
}

// SSPI's CredHandle, which AcquireCredentialsHandle fills in.
[StructLayout(LayoutKind.Sequential)]
internal struct NativeContext
{
    public IntPtr dwLower;
    public IntPtr dwUpper;
}

internal sealed partial class NativeHandle
{
    // Releases the credentials and the memory their handle is kept in.
    private void Dispose(bool disposing)
    {
        if (disposed)
            return;
        NativeMethods.FreeCredentialsHandle(handle);
        Marshal.FreeHGlobal(handle);
        handle = IntPtr.Zero;
        disposed = true;
    }
}
