/// <summary>
/// Wraps a stream so that the first byte of the prefix array is returned before any byte of the
/// inner stream. The field is cleared by the first read that delivers the byte, and later reads go
/// straight to the base wrapper. ReadByte, Read and BeginRead share this state. BeginRead answers a
/// pending prefix with an already completed result, which EndRead recognises by its type.
/// </summary>
internal sealed class PrependedByteStream : StreamWrapperBase {
    private byte[] prefix;
    public PrependedByteStream(System.IO.Stream stream, byte[] prefix) : base(stream) {
        this.prefix = prefix;
    }
    private bool TryReadPrefix(byte[] buffer, int offset, int count, out int read) {
        if (prefix != null) {
            if (buffer == null) {
                throw new System.ArgumentNullException(ResourceStrings.GetString(862029194));
            }
            if (offset >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString(862029213));
            }
            if (count < 0) {
                throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString(862029200));
            }
            // A zero-length read returns 0 without using up the prefix. So Read(buf, 0, 0) gives
            // 0, and a following Read(buf, 0, 4) gives 1 with buf[0] set to the prefix byte.
            if (count == 0) {
                read = 0;
            } else {
                buffer[offset] = prefix[0];
                prefix = null;
                read = 1;
            }
            return true;
        }
        // The -1 only marks the read as not handled; callers fall through to the base stream and
        // never see it.
        read = -1;
        return false;
    }
    public override int ReadByte() {
        if (prefix != null) {
            // The byte widens to an int in 0–255, so it cannot be mistaken for the -1
            // end-of-stream value.
            int value = prefix[0];
            prefix = null;
            return value;
        }
        return base.ReadByte();
    }
    public override int Read(byte[] buffer, int offset, int count) {
        int read;
        if (TryReadPrefix(buffer, offset, count, out read)) {
            return read;
        }
        return base.Read(buffer, offset, count);
    }
    public override System.IAsyncResult BeginRead(byte[] buffer, int offset, int count, System.AsyncCallback callback, object state) {
        int read;
        if (TryReadPrefix(buffer, offset, count, out read)) {
            return new CompletedAsyncResult<int>(read, callback, state);
        }
        return base.BeginRead(buffer, offset, count, callback, state);
    }
    public override int EndRead(System.IAsyncResult asyncResult) {
        // Only a result made by BeginRead for the prefix has this type; any other result came from
        // the inner stream.
        if (asyncResult is CompletedAsyncResult<int>) {
            return CompletedAsyncResult<int>.End(asyncResult);
        }
        return base.EndRead(asyncResult);
    }
}
