using System;
using System.Text;

// The step of StreamTokenReader over MIME header lines "Name: value" CRLF (a line starting with a space or tab goes
// on with the value) up to an empty line or the stream's end: name takes the name (lower-cased), text the value.
// Init reads a name, InBodyStart skips blanks after ':', InBody reads a value, InBodyElement wants the LF after its CR,
// AfterBodyElement looks whether the next line goes on with the value; the empty line's CRLF closes.
internal sealed partial class StreamTokenReader
{
    private bool ass()
    {
        int start = position;
        int i = position;
        switch (state)
        {
            case ReaderState.Init:
                for (; i < readCount; i++)
                {
                    byte b = buffer[i];
                    if (b == ':')
                    {
                        AppendName(Encoding.ASCII.GetString(buffer, start, i - start));
                        i++;
                        goto case ReaderState.InBodyStart;
                    }
                    if (b >= 'A' && b <= 'Z')
                        buffer[i] = (byte)(b + 32);
                    else if (b < 33 || b > 126)
                    {
                        if (name != null || i != start || b != '\r')
                            throw Invalid();
                        i++;
                        goto case ReaderState.InBodyElement;
                    }
                }
                AppendName(Encoding.ASCII.GetString(buffer, start, i - start));
                state = ReaderState.Init;
                break;
            case ReaderState.InBodyStart:
                for (; i < readCount; i++)
                    if (buffer[i] != ' ' && buffer[i] != '\t')
                        goto case ReaderState.InBody;
                state = ReaderState.InBodyStart;
                break;
            case ReaderState.InBody:
                start = i;
                for (; i < readCount; i++)
                {
                    if (buffer[i] == '\r')
                    {
                        AppendText(Encoding.ASCII.GetString(buffer, start, i - start));
                        i++;
                        goto case ReaderState.InBodyElement;
                    }
                    if (buffer[i] == '\n')
                        throw Invalid();
                }
                AppendText(Encoding.ASCII.GetString(buffer, start, i - start));
                state = ReaderState.InBody;
                break;
            case ReaderState.InBodyElement:
                if (i < readCount)
                {
                    if (buffer[i] != '\n')
                        throw Invalid();
                    i++;
                    if (text == null)
                    {
                        state = ReaderState.Closed;
                        position = i;
                        return true;
                    }
                    goto case ReaderState.AfterBodyElement;
                }
                state = ReaderState.InBodyElement;
                break;
            case ReaderState.AfterBodyElement:
                if (i < readCount)
                {
                    if (buffer[i] != ' ' && buffer[i] != '\t')
                    {
                        state = ReaderState.Init;
                        position = i;
                        return true;
                    }
                    goto case ReaderState.InBody;
                }
                state = ReaderState.AfterBodyElement;
                break;
        }
        position = i;
        return false;
    }

    private static FormatException Invalid()
    {
        return new FormatException(LocalizedStrings.GetString(StringDecoder.GetString(1539966919)));
    }
}
