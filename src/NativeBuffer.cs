/*
 * Owns an unmanaged block from AllocHGlobal that Dispose reads as a NativeHeader followed by a
 * NativeNode, freeing the node's Data with NativeMemory.Free before releasing the block.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class NativeBuffer : IDisposable
{
	private bool _disposed;
	private IntPtr _handle = IntPtr.Zero;

	public NativeBuffer(int size)
	{
		_handle = Marshal.AllocHGlobal(size);
	}

	public void Dispose()
	{
		Dispose(true);
	}

	private unsafe void Dispose(bool disposing)
	{
		if (_disposed)
			return;

		lock (this)
		{
			// Checked again under the lock so concurrent Dispose calls free the memory once; the
			// finally releases the block even if freeing Data throws.
			if (!_disposed && _handle != IntPtr.Zero)
			{
				try
				{
					NativeHeader* header = (NativeHeader*)_handle.ToPointer();
					NativeNode* node = (NativeNode*)(header + 1);
					if (node->Data != IntPtr.Zero)
						NativeMemory.Free(node->Data);
				}
				finally
				{
					Marshal.FreeHGlobal(_handle);
					_handle = IntPtr.Zero;
				}
				_disposed = true;
				if (disposing)
					GC.SuppressFinalize(this);
			}
		}
	}

	public IntPtr GetHandle()
	{
		return _handle;
	}
}
