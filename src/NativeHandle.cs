/*
 * Allocates unmanaged memory the size of a NativeContext and has AcquireCredentialsHandle fill it,
 * using an empty principal, a fixed package name and the given flags as the credential use value.
 * A nonzero status becomes a SecurityException carrying the system message text. On any failure
 * the memory is freed and the object marked disposed before the exception propagates, and
 * GetHandle hands out the pointer until disposal.
 */
#pragma warning disable
using System;
using System.Runtime.InteropServices;
using System.Security;

internal sealed partial class NativeHandle : IDisposable
{
    private FileTimeParts timeParts;
    private bool disposed;
    private IntPtr handle = IntPtr.Zero;

    internal NativeHandle(SecurityFlags flags)
    {
        string principal = string.Empty;
        string package = StringDecryptor.ResolveString(1891790146);
        int options = (int)flags;
        timeParts = new FileTimeParts();
        timeParts.dwLowDateTime = 0u;
        timeParts.dwHighDateTime = 0;
        // The buffer is sized to NativeContext because the native call writes the credentials
        // handle into it.
        handle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeContext)));
        try
        {
            long expiry;
            int status = NativeMethods.AcquireCredentialsHandle(principal, package, options, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, handle, out expiry);
            if (status != 0L)
            {
                string format = StringDecryptor.ResolveString(1891790131);
                object[] arguments = new object[1];
                arguments[0] = NativeHelpers.ToSystemMessage((uint)status);
                throw new SecurityException(MessageFormatter.Format(format, arguments));
            }
        }
        catch
        {
            // Freeing the buffer and zeroing the field here keeps it from leaking when the
            // constructor throws, since the caller never receives an object to dispose.
            if (handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(handle);
                handle = IntPtr.Zero;
                disposed = true;
            }

            throw;
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }

    internal IntPtr GetHandle()
    {
        // After disposal the pointer is never handed out, so the freed memory cannot be used
        // through it.
        if (disposed)
        {
            throw new ObjectDisposedException(StringDecryptor.ResolveString(1891790094));
        }

        return handle;
    }
}
