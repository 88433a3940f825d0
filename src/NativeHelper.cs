/*
 * Turns Windows error codes into message text, converts FILETIME values to local DateTime, and
 * copies unmanaged memory into byte arrays. Message lookup asks the system through FormatMessageW.
 * When the lookup fails, it falls back to a localized template filled with the numeric code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Globalization;

internal sealed class NativeHelper
{
    internal static string FormatErrorMessage(string name, uint errorCode)
    {
        return LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539983526), new object[]
        {
            name,
            GetErrorText(errorCode)
        });
    }

    internal static string GetErrorText(uint errorCode)
    {
        // The code is mapped through NativeMethods.GetErrorCode before lookup, which is the only
        // difference from FormatNamedError.
        return GetSystemMessage(NativeMethods.GetErrorCode(errorCode));
    }

    internal static string FormatNamedError(string name, uint errorCode)
    {
        return LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539983526), new object[]
        {
            name,
            GetSystemMessage(errorCode)
        });
    }

    private static string GetSystemMessage(uint errorCode)
    {
        StringBuilder stringBuilder = new StringBuilder(1024);
        uint num = 0u;
        // The fixed 1024-character buffer is passed with language id 0 and no insert arguments; a
        // return of zero means no text was written.
        num = NativeMethods.FormatMessageW(FormatMessageFlags.FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, errorCode, 0u, stringBuilder, 1024u, IntPtr.Zero);
        if (num == 0)
        {
            // Invariant culture keeps the fallback digits independent of the current culture.
            return LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539983507), new object[] { errorCode.ToString(CultureInfo.InvariantCulture) });
        }
        return stringBuilder.ToString();
    }

    internal static DateTime ConvertNativeFileTime(FileTimeParts fileTime)
    {
        // The high part fills the upper 32 bits, so high 1 and low 5 give 4294967301 ticks.
        long num = (long)fileTime.dwHighDateTime << 32;
        num += fileTime.dwLowDateTime;
        return DateTime.FromFileTime(num);
    }

    internal static DateTime ConvertFileTime(System.Runtime.InteropServices.ComTypes.FILETIME fileTime)
    {
        long num = (long)fileTime.dwHighDateTime << 32;
        // The ComTypes low part is an int, so the cast through uint stops 0x80000000 from
        // sign-extending into a negative value.
        num += (long)(uint)fileTime.dwLowDateTime;
        return DateTime.FromFileTime(num);
    }

    internal static byte[] ReadMemory(IntPtr source, uint length)
    {
        return CopyMemoryToArray(source, 0, (int)length);
    }

    internal static byte[] CopyMemoryToArray(IntPtr source, int startIndex, int length)
    {
        byte[] array = null;
        // Zero or negative lengths yield null, not an empty array.
        if (length > 0)
        {
            array = new byte[length];
            Marshal.Copy(source, array, startIndex, length);
        }
        return array;
    }
}
