internal sealed partial class HeaderReader
{
    private string lineText;
    /// <summary>
    /// Count of valid bytes from the last source read; when bufferPosition reaches it the buffer is
    /// refilled, and zero after a refill means the stream has ended.
    /// </summary>
    private int bufferLength;
    private string valueText;
    private int bufferPosition;
    private HeaderReader.ChunkState state;
    private System.IO.Stream source;
    private byte[] buffer;
    /// <summary>
    /// Throws ArgumentNullException for a null stream; the 1024-byte buffer is reused for every
    /// refill.
    /// </summary>
    public HeaderReader(System.IO.Stream stream)
    {
        buffer = new byte[1024];
        if (stream==null)
        {
            throw new System.ArgumentNullException("AEX");
        }
        source = stream;
    }
    public string GetLineText()
    {
        return lineText;
    }
    public string GetValueText()
    {
        return valueText;
    }
    public void Close()
    {
        source.Close();
        state = HeaderReader.ChunkState.Finished;
    }
    /// <summary>
    /// Runs right after a refill. An empty read is accepted only in the HeadersComplete or
    /// LineComplete state and otherwise raises FormatException; acceptance sets Finished, which
    /// ends ReadLine's loop.
    /// </summary>
    private bool HandleEndOfStream()
    {
        if (bufferLength == 0)
        {
            if (state != HeaderReader.ChunkState.HeadersComplete && state != HeaderReader.ChunkState.LineComplete)
            {
                throw new System.FormatException(MessageFormatter.GetMessage("ISE"));
            }
            state = HeaderReader.ChunkState.Finished;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Clears both results, then alternates refilling the buffer and letting ProcessBuffer consume
    /// bytes until ProcessBuffer returns true, the stream ends or the state is Finished. The result
    /// is true only if some line text was appended, so after Close it is always false.
    /// </summary>
    public bool ReadLine()
    {
        valueText = null;
        lineText= null;
        while (state != HeaderReader.ChunkState.Finished)
        {
            if (bufferPosition == bufferLength)
            {
                bufferLength = source.Read(buffer, 0, buffer.Length);
                bufferPosition = 0;
                if (HandleEndOfStream())
                {
                    break;
                }
            }
            if (ProcessBuffer())
            {
                break;
            }
        }
        return lineText != null;
    }
    /// <summary>
    /// Reuse is allowed only once the state is Finished; zeroing both indices discards any bytes
    /// left over from the previous stream.
    /// </summary>
    public void ResetSource(System.IO.Stream stream)
    {
        if (stream==null)
        {
            throw new System.ArgumentNullException("STexx");
        }
        if (state != HeaderReader.ChunkState.Finished)
        {
            throw new System.InvalidOperationException(MessageFormatter.GetMessage("Fisse"));
        }
        source = stream;
        state = HeaderReader.ChunkState.Start;
        bufferLength = 0;
        bufferPosition = 0;
    }
    /// <summary>
    /// Joins pieces so that a line split across refills is assembled; null means no text since
    /// ReadLine cleared it.
    /// </summary>
    private void AppendLine(string text)
    {
        if (lineText == null)
        {
            lineText = text;
            return;
        }
        lineText += text;
    }
    private void AppendValue(string text)
    {
        if (valueText == null)
        {
            valueText = text;
            return;
        }
        valueText += text;
    }
}
