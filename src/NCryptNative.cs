using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

static class NCryptNative
{
	[SecurityCritical]
	public sealed class ProviderHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		public ProviderHandle() : base(true)
		{
		}

		/// <summary>
		/// Only zero counts as invalid here, so unlike the base class, -1 is treated as a live
		/// handle and freed.
		/// </summary>
		public override bool IsInvalid
		{
			get
			{
				return handle == IntPtr.Zero;
			}
		}

		/// <summary>
		/// Release reports success only when NCryptFreeObject returns status 0.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			return NCryptNative.NCryptFreeObject(handle) == 0U;
		}
	}

	[SecurityCritical]
	public sealed class KeyHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		public KeyHandle() : base(true)
		{
		}

		public override bool IsInvalid
		{
			get
			{
				return handle == IntPtr.Zero;
			}
		}

		protected override bool ReleaseHandle()
		{
			return NCryptNative.NCryptFreeObject(handle) == 0U;
		}
	}

	/// <summary>
	/// Sequential layout by default: one uint and five ints, 24 bytes, in this field order.
	/// </summary>
	public struct KeyBlobHeader
	{
		public uint Magic;

		public int Version;

		public int KeyLength;

		public int Flags;

		public int Reserved1;

		public int Reserved2;
	}

	/// <summary>
	/// CharSet.Unicode marshals the string arguments as UTF-16.
	/// </summary>
	[DllImport("ncrypt.dll", CharSet = CharSet.Unicode)]
	public static extern uint NCryptOpenStorageProvider(out ProviderHandle p0, string p1, uint p2);

	[DllImport("ncrypt.dll", CharSet = CharSet.Unicode)]
	public static extern uint NCryptImportKey(ProviderHandle p0, IntPtr p1, string p2, IntPtr p3, out KeyHandle p4, [MarshalAs(UnmanagedType.LPArray)] byte[] p5, int p6, uint p7);

	/// <summary>
	/// Any nonzero status throws, with the code in decimal as the message.
	/// </summary>
	public static void ThrowIfError(uint ret)
	{
		if(ret != 0U)
		{
			uint val = ret;
			throw new InvalidOperationException(val.ToString());
		}
	}

	[DllImport("ncrypt.dll")]
	public static extern uint NCryptFreeObject(IntPtr p0);

	[DllImport("ncrypt.dll")]
	public static extern uint NCryptEncrypt(KeyHandle p0, [MarshalAs(UnmanagedType.LPArray)] byte[] p1, int p2, IntPtr p3, [MarshalAs(UnmanagedType.LPArray)] byte[] p4, int p5, out int p6, int p7);
}
