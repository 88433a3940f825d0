/*
 * Wraps a stream so that one byte already taken from it is handed back before the inner stream is
 * read again. Only unread[0] is ever returned. The first ReadByte, or the first Read or BeginRead
 * with a nonzero count, returns that byte alone and clears the field. After that, all calls pass
 * straight to the base stream.
 */
using System;
using System.IO;

internal sealed class PrefixedByteStream : PassThroughStream {
	private byte[] unread;

	public PrefixedByteStream(Stream innerStream, byte[] unread): base(innerStream) {
		this.unread = unread;
	}

	/// <summary>
	/// Returns true when the pending byte decided the result. A read with a count of zero returns 0
	/// but leaves the byte pending.
	/// </summary>
	private bool HandleUnreadPrefix(byte[] buffer, int offset, int count, out int actualCount) {
		if (unread != null) {
			if (buffer == null) {
				throw new ArgumentNullException("buffer");
			}
			if (offset >= buffer.Length) {
				throw new ArgumentOutOfRangeException("offset");
			}
			if (count < 0) {
				throw new ArgumentOutOfRangeException("count");
			}
			if (count == 0) {
				actualCount = 0;
			}
			else {
				buffer[offset] = unread[0];
				unread = null;
				actualCount = 1;
			}
			return true;
		}

		actualCount = -1;
		return false;
	}

	public override int ReadByte() {
		if (unread != null) {
			int b = unread[0];
			unread = null;
			return b;
		}

		return base.ReadByte();
	}

	public override int Read(byte[] buffer, int offset, int count) {
		int actualCount;

		if (HandleUnreadPrefix(buffer, offset, count, out actualCount)) {
			return actualCount;
		}

		return base.Read(buffer, offset, count);
	}

	public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state) {
		int actualCount;

		if (HandleUnreadPrefix(buffer, offset, count, out actualCount)) {
			// The count is already known, so it is wrapped in an AsyncOperation, which EndRead
			// tells apart from inner-stream results by its type.
			return new AsyncOperation<int>(actualCount, callback, state);
		}

		return base.BeginRead(buffer, offset, count, callback, state);
	}

	public override int EndRead(IAsyncResult result) {
		if (result is AsyncOperation<int>) {
			return AsyncOperation<int>.EndOperation(result);
		}

		return base.EndRead(result);
	}
}
