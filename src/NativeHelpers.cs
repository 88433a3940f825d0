/*
 * Static helpers for native interop. They turn Win32 message ids into system message text through
 * FormatMessageW, combine FILETIME-style high and low words into a local DateTime, and copy
 * unmanaged memory into managed byte arrays. The two error formatters differ in whether the id
 * passes through NativeMethods.GetErrorCode before the lookup.
 */
using System;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;
using FILETIME = global::System.Runtime.InteropServices.ComTypes.FILETIME;

internal sealed class NativeHelpers {
	internal static string FormatErrorWithCode(string defaultMessage, uint dwMessageId) {
		return string.Format(CultureInfo.InvariantCulture, "{0} (0x{1})", defaultMessage, ToSystemMessage(dwMessageId));
	}

	internal static string ToSystemMessage(uint dwMessageId) {
		return FormatSystemMessage(NativeMethods.GetErrorCode(dwMessageId));
	}

	internal static string FormatErrorWithSystemMessage(string defaultMessage, uint dwMessageId) {
		return string.Format(CultureInfo.InvariantCulture, "{0} (0x{1})", defaultMessage, FormatSystemMessage(dwMessageId));
	}

	private static string FormatSystemMessage(uint dwMessageId) {
		StringBuilder h = new StringBuilder(1024);
		uint n = 0;

		// Looks up system message text only, in the default language, into a 1024-character
		// buffer. A zero return means the lookup failed, and the fallback text then shows the
		// requested id in decimal.
		n = NativeMethods.FormatMessageW(FormatMessageFlags.FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, dwMessageId, 0, h, 1024, IntPtr.Zero);
		if (n == 0) {
			return string.Format(CultureInfo.InvariantCulture, "Failed to format message, Win32 error code was {0}", dwMessageId.ToString(CultureInfo.InvariantCulture));
		}

		return h.ToString();
	}

	internal static DateTime FromNativeFileTime(FileTimeParts time) {
		// The high word is shifted up 32 bits and the low word added. For example, high 1 and low
		// 5 give 4294967301 intervals of 100 ns since 1601, which FromFileTime converts to local
		// time.
		long fileTime = ((long)time.dwHighDateTime << 32) + time.dwLowDateTime;
		return DateTime.FromFileTime(fileTime);
	}

	internal static DateTime FromFileTime(FILETIME time) {
		// ComTypes.FILETIME stores dwLowDateTime as an int, so the uint cast stops a low word
		// above 0x7FFFFFFF from sign-extending and subtracting from the high part.
		long fileTime = ((long)time.dwHighDateTime << 32) + (uint)time.dwLowDateTime;
		return DateTime.FromFileTime(fileTime);
	}

	internal static byte[] ReadUnmanagedBytes(IntPtr unmanaged, uint size) {
		IntPtr cur = unmanaged;

		int offset = 0;
		uint count = size;

		return CopyUnmanagedBytes(cur, offset, (int)count);
	}

	internal static byte[] CopyUnmanagedBytes(IntPtr unmanaged, int offset, int length) {
		byte[] result = null;

		// A length of zero or less yields null rather than an empty array.
		if (length > 0) {
			result = new byte[length];

			Marshal.Copy(unmanaged, result, offset, length);
		}

		return result;
	}
}
