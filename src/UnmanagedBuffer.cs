/*
 * Owns a block of unmanaged memory from AllocHGlobal and frees it at most once. Freeing reads a
 * Buf record placed right after a MemHeader at the start of the block, releases its pbuf through
 * Win32Native.Free when set, and then frees the block itself.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class UnmanagedBuffer : IDisposable
{
	private bool _released = false;

	private IntPtr _address = IntPtr.Zero;

	public UnmanagedBuffer(int len)
	{
		_address = Marshal.AllocHGlobal(len);
	}

	public void Dispose()
	{
		Free(true);
	}

	private unsafe void Free(bool isExplicit)
	{
		if (!_released)
		{
			// Locks on the instance and rechecks _released so that concurrent Dispose calls free
			// the memory only once.
			var obj = (object)this;

			lock (obj)
			{
				if (!_released && _address != IntPtr.Zero)
				{
					try
					{
						var ptr = (MemHeader*)_address.ToPointer();
						if ((*(Buf*)(ptr + 1)).pbuf != IntPtr.Zero)
						{
							Win32Native.Free((*(Buf*)(ptr + 1)).pbuf);
						}
					}
					finally
					{
						// The finally frees the block and zeroes the address even if the inner
						// free throws; _released then stays false, but the zero address stops a
						// second free.
						Marshal.FreeHGlobal(_address);
						_address = IntPtr.Zero;
					}

					_released = true;

					if (isExplicit) GC.SuppressFinalize(this);
				}
			}
		}
	}

	public IntPtr GetPointer() => _address;
}
