using System;

// The parsing half of HeaderReader: "Name: value" lines, CRLF-ended, up to an empty line. valueText takes a
// header's name, lineText its value (MultipartReader reads them so). Bytes after a finished line are given back.
internal sealed partial class HeaderReader
{
    private enum ChunkState
    {
        Start,
        Name,
        Value,
        LineEnd,
        LineComplete,
        HeadersEnd,
        HeadersComplete,
        Finished
    }

    private bool ProcessBuffer()
    {
        while (bufferPosition < bufferLength)
        {
            char c = (char)buffer[bufferPosition++];
            switch (state)
            {
                case ChunkState.Start:
                case ChunkState.LineComplete:
                    if (c == '\r')
                        state = ChunkState.HeadersEnd;
                    else
                    {
                        AppendValue(c.ToString());
                        state = ChunkState.Name;
                    }
                    break;
                case ChunkState.Name:
                    if (c == ':')
                        state = ChunkState.Value;
                    else if (c == '\r' || c == '\n')
                        throw new FormatException("A MIME header line has no ':'.");
                    else
                        AppendValue(c.ToString());
                    break;
                case ChunkState.Value:
                    if (c == '\r')
                        state = ChunkState.LineEnd;
                    else if (lineText != null || (c != ' ' && c != '\t'))
                        AppendLine(c.ToString());
                    break;
                case ChunkState.LineEnd:
                case ChunkState.HeadersEnd:
                    if (c != '\n')
                        throw new FormatException("A MIME header line does not end with CRLF.");
                    source.Write(buffer, bufferPosition, bufferLength - bufferPosition);
                    bufferLength = bufferPosition;
                    if (state == ChunkState.HeadersEnd)
                    {
                        state = ChunkState.Finished;
                        return true;
                    }
                    if (lineText == null)
                        lineText = string.Empty;
                    state = ChunkState.LineComplete;
                    return true;
            }
        }
        return false;
    }
}
