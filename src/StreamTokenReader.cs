/*
 * Pulls tokens from a stream through a 1024-byte buffer, guided by a ReaderState value. Each
 * ReadNext clears the current name and text, refills the buffer whenever position reaches
 * readCount, and calls ass until it returns true or the state becomes Closed. ReadNext returns
 * true only if some text was gathered. Once the reader is Closed, SetSource lets it be reused with
 * a new stream.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;
using System.IO;

internal sealed partial class StreamTokenReader
{
    private string text = null;

    private byte[] buffer = new byte[1024];

    private int readCount = 0;

    private string name = null;

    private int position = 0;

    private StreamTokenReader.ReaderState state = StreamTokenReader.ReaderState.Init;

    private System.IO.Stream source;

    public StreamTokenReader(System.IO.Stream stream)
    {
        if (stream == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539970975));
        }

        source = stream;
    }

    public string GetText()
    {
        StreamTokenReader self = this;
        return self.text;
    }

    public string GetName()
    {
        StreamTokenReader self = this;
        return self.name;
    }

    public void CloseSource()
    {
        source.Close();
        state = StreamTokenReader.ReaderState.Closed;
    }

    private bool IsEndOfStream()
    {
        if (readCount == 0) 
        {
            // Running out of data in any other state means the input ended too early, so a
            // FormatException is thrown instead of closing.
            if (state != StreamTokenReader.ReaderState.AfterBodyElement && state != StreamTokenReader.ReaderState.InBody) 
            {
                throw new System.FormatException(LocalizedStrings.GetString(StringDecoder.GetString(1539966919)));
            }

            state = StreamTokenReader.ReaderState.Closed;
            return true;
        }

        return false;
    }

    public bool ReadNext()
    {
        name = null;
        text = null;
        while (state != StreamTokenReader.ReaderState.Closed) 
        {
            // Both counters start at 0, so the first call reads before doing anything else; each
            // refill restarts position at the start of the buffer.
            if (position == readCount) 
            {
                readCount = source.Read(buffer, 0, buffer.Length);
                position = 0;
                if (IsEndOfStream()) 
                {
                    break;
                }
            }

            if (ass()) 
            {
                break;
            }
        }

        return text != null;
    }

    public void SetSource(System.IO.Stream stream)
    {
        if (stream == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539970975));
        }

        // Only a Closed reader may take a new source. Closed is reached at end of stream or
        // through CloseSource. Resetting the counters makes the old buffer contents ignored.
        if (state != StreamTokenReader.ReaderState.Closed) 
        {
            throw new System.InvalidOperationException(LocalizedStrings.GetString(StringDecoder.GetString(1539966897)));
        }

        source = stream;
        state = StreamTokenReader.ReaderState.Init;
        readCount = 0;
        position = 0;
    }

    /// <summary>
    /// Joins pieces into one value that stays null until the first piece arrives, which is how
    /// ReadNext tells whether any text was gathered.
    /// </summary>
    private void AppendText(string part)
    {
        if (text == null) 
        {
            text = part;
        }
        else
        {
            text += part;
        }
    }

    private void AppendName(string part)
    {
        if (name == null) 
        {
            name = part;
        }
        else
        {
            name += part;
        }
    }
}
