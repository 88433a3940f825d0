using System;
using System.Runtime.InteropServices;
using System.Text;

[Flags]
internal enum FormatMessageFlags : uint
{
    FORMAT_MESSAGE_FROM_SYSTEM = 0x1000
}

internal static class NativeMethods
{
    // The Win32 error code a HRESULT of FACILITY_WIN32 carries; any other status is kept as it is.
    internal static uint GetErrorCode(uint status)
    {
        return (status & 0xFFFF0000u) == 0x80070000u ? status & 0xFFFFu : status;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    internal static extern uint FormatMessageW(FormatMessageFlags flags, IntPtr source, uint messageId, uint languageId,
        StringBuilder buffer, uint size, IntPtr arguments);

    [DllImport("secur32.dll", EntryPoint = "AcquireCredentialsHandleW", CharSet = CharSet.Unicode)]
    internal static extern int AcquireCredentialsHandle(string principal, string package, int credentialUse, IntPtr logonId,
        IntPtr authData, IntPtr getKeyFunction, IntPtr getKeyArgument, IntPtr credential, out long expiry);

    [DllImport("secur32.dll")]
    internal static extern int FreeCredentialsHandle(IntPtr credential);
}
