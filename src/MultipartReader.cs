/*
 * Splits a multipart byte stream into parts separated by a boundary. Each read asks a
 * BoundaryScanner over the input for a stream bounded by a delimiter. ReadPreamble reads the text
 * before the first delimiter. MoveNext advances to the next part and points a reused HeaderReader
 * at it. ReadHeaders or ReadHeader then consume that part's header lines, and OpenPartStream
 * returns its body.
 */
using System;
using System.IO;
using System.Text;

sealed class MultipartReader
{
    #region fields

    private static byte[] RECORD_DELIMITER;

    private byte[] _fieldDelimiter;
    private string _headers;
    private Stream _bodyStream;
    private HeaderReader _parser;
    private BoundaryScanner _globalWriter;
    private byte[] _buffer = new byte[2];

    #endregion

    #region constructors

    public MultipartReader(Stream inputStream, string boundary)
    {
        if (inputStream == null)
            throw new ArgumentNullException(StringDecryptor.GetString(-1958898289));
        if (boundary == null)
            throw new ArgumentNullException(StringDecryptor.GetString(-1958898280));

        _globalWriter = new BoundaryScanner(inputStream);

        // precompute and store field delimiters
        _fieldDelimiter = new byte[boundary.Length + 4];
        _fieldDelimiter[0] = 13; // cR
        _fieldDelimiter[1] = 10; // lF
        _fieldDelimiter[2] = 45; // dash
        _fieldDelimiter[3] = 45; // dash

        // Boundary chars go after the four-byte prefix; for boundary "abc" the delimiter is the 7
        // bytes 13 10 45 45 97 98 99.
        ASCIIEncoding.ASCII.GetBytes(boundary, 0, boundary.Length, _fieldDelimiter, 4);
        _globalWriter.Write(_fieldDelimiter, 0, 2);
    }

    #endregion

    #region publics

    public string ReadPreamble()
    {
        if (_headers == null)
        {
            Stream stream = _globalWriter.LimitedStream(_fieldDelimiter);
            _headers = new StreamReader(stream, System.Text.Encoding.ASCII, false, 256).ReadToEnd();
            stream.Close();
            if (_headers == null) _headers = string.Empty;
        }
        return _headers;
    }

    /// <summary>
    /// The returned body stream is not kept, because _bodyStream is cleared right away. Only
    /// PartKind.Limited is accepted; any other mode throws FormatException.
    /// </summary>
    public Stream OpenPartStream(PartKind mode)
    {
        _parser.Close();
        _bodyStream = _globalWriter.LimitedStream(_fieldDelimiter);
        Stream returnValue = _bodyStream;
        _bodyStream = null;

        if (mode != PartKind.Limited)
        {
            throw new FormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958898331)));
        }

        return returnValue;
    }

    public Stream OpenPartStream()
    {
        return OpenPartStream(PartKind.Limited);
    }

    public bool MoveNext()
    {
        ReadPreamble(); // ensure we consume/close the headers stream

        if (_bodyStream != null)
        {
            _bodyStream.Close();
            _bodyStream = null;
        }

        Stream s = _globalWriter.LimitedStream(RECORD_DELIMITER);
        if (s == null) return false;

        // After each delimiter, CR LF means another part follows and "--" marks the closing
        // delimiter. Fewer than two bytes or any other pair is a format error.
        if (Read(s, _buffer, 0, 2) == 2)
        {                
            if (_buffer[0] == 13 && _buffer[1] == 10)
            {
                if (_parser == null)
                    _parser = new HeaderReader(s);
                else
                    _parser.ResetSource(s);

                return true;
            }
            else if (_buffer[0] == '-' && _buffer[1] == '-')
            {
                int count = Read(s, _buffer, 0, 2);
                // After the closing "--", end of input or a CR LF ends the sequence with false;
                // any other two bytes fall through to the FormatException.
                if (count < 2 || (_buffer[0] == 13 && _buffer[1] == 10))
                {
                    return false;
                }
            }
        }

        throw new FormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958898337)));
    }

    /// <summary>
    /// Loops because Stream.Read may return fewer bytes than asked; returns less than count only
    /// when a zero read marks the end.
    /// </summary>
    private int Read(Stream s, byte[] buffer, int offset, int count)
    {
        int bytesRead = 0;
        while (true)
        {
            int delta = s.Read(buffer, offset + bytesRead, count - bytesRead);
            if (delta != 0)
            {
                bytesRead += delta;
                if (bytesRead < count) continue;
            }
            break;
        }
        return bytesRead;
    }

    public NamedItemCollection ReadHeaders()
    {
        NamedItemCollection headers = new NamedItemCollection();
        while (_parser.ReadLine())
        {
            // Each header line becomes one entry until the parser reports no more lines.
            headers.Add(_parser.GetValueText(), _parser.GetLineText());
        }
        return headers;
    }

    public HeaderEntry ReadHeader()
    {
        if (_parser.ReadLine())
        {
            return new HeaderEntry(_parser.GetValueText(), _parser.GetLineText());
        }
        // Null signals that the part has no more header lines.
        return null;
    }

    #endregion
}
