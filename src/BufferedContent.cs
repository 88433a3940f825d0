/// <summary>
/// Holds a body stream with its location, action and content type. BufferStream swaps a non-memory
/// body for a read-only in-memory copy, so it can be read after its source is closed.
/// </summary>
internal abstract class BufferedContent {
    protected string Location;
    protected string Action;
    protected System.IO.Stream Stream;
    protected string ContentType = ResourceStrings.GetString(862033864);
    protected BufferedContent() {
    }
    private static System.IO.MemoryStream emptyStream = new System.IO.MemoryStream(new byte[0], 0, 0, false, false);
    public string GetLocation() {
        return Location;
    }
    public string GetAction() {
        return Action;
    }
    public string GetContentType() {
        return ContentType;
    }
    public System.IO.Stream GetStream() {
        return Stream;
    }
    public virtual void BufferStream() {
        // A MemoryStream is taken as already buffered and left open as it is.
        if (Stream is System.IO.MemoryStream) {
            return;
        }
        System.IO.MemoryStream buffered = null;
        try {
            buffered = StreamHelper.ReadToMemory(Stream);
            // An empty body gets its own zero-length stream. Otherwise the buffer from
            // ReadToMemory is wrapped at exactly its length and made non-writable, hiding any
            // spare capacity.
            if (buffered.Length == 0L) {
                buffered = new System.IO.MemoryStream(new byte[0], 0, 0, false, false);
            } else {
                buffered = new System.IO.MemoryStream(buffered.GetBuffer(), 0, (int)buffered.Length, false);
            }
        } finally {
            // The source is closed even when reading throws; in that case buffered is still null,
            // so Stream becomes null.
            Stream.Close();
            Stream = buffered;
        }
    }
}
