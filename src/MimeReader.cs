/*
 * Splits a multipart MIME body into a preamble and parts through a BoundaryStream whose ReadUntil
 * yields sub-streams ending at a byte pattern. GetContent reads and caches the text before the
 * first delimiter. MoveNext then checks what follows each delimiter and binds the header parser to
 * a new part's headers, after which the header methods and then OpenPartStream are called in that
 * order. Until a MoveNext returns true, _headerParser is null.
 */
using System;
using System.IO;
using System.Text;

internal sealed class MimeReader
{
	private static byte[] _headerTerminator = new byte[] { 13, 10, 13, 10 };

	private byte[] _boundary;
	private string _content;
	private Stream _partStream;
	private HeaderParser _headerParser;
	private BoundaryStream _stream;
	private byte[] _buffer = new byte[2];

	public MimeReader(Stream stream, string boundary)
	{
		if (stream == null)
			throw new ArgumentNullException(ResourceStrings.GetString(862029770));
		if (boundary == null)
			throw new ArgumentNullException(ResourceStrings.GetString(862033883));

		_stream = new BoundaryStream(stream);
		// The delimiter is CR LF, two hyphens, then the boundary in ASCII; for boundary "xyz" that
		// is 7 bytes: 13, 10, 45, 45, 'x', 'y', 'z'.
		_boundary = new byte[boundary.Length + 4];
		_boundary[0] = 13;
		_boundary[1] = 10;
		_boundary[2] = 45;
		_boundary[3] = 45;
		Encoding.ASCII.GetBytes(boundary, 0, boundary.Length, _boundary, 4);
		// Passes the CR LF prefix to Unread so that a delimiter at the very start of the data,
		// with no line break before it, still matches the full pattern.
		_stream.Unread(_boundary, 0, 2);
	}

	public string GetContent()
	{
		if (_content == null)
		{
			Stream stream = _stream.ReadUntil(_boundary);
			_content = new StreamReader(stream, Encoding.ASCII, false, 256).ReadToEnd();
			stream.Close();
			if (_content == null)
				_content = string.Empty;
		}
		return _content;
	}

	public Stream OpenPartStream(PartMode mode)
	{
		_headerParser.SkipRemaining();
		_partStream = _stream.ReadUntil(_boundary);
		Stream result = _partStream;
		_partStream = null;
		if (mode != PartMode.Binary)
			throw new FormatException(MessageFormatter.GetMessage(ResourceStrings.GetString(862033708)));
		return result;
	}

	public Stream OpenDefaultStream()
	{
		return OpenPartStream(PartMode.Binary);
	}

	public bool MoveNext()
	{
		// Consumes the preamble before the first part is looked for.
		GetContent();
		if (_partStream != null)
		{
			_partStream.Close();
			_partStream = null;
		}

		Stream stream = _stream.ReadUntil(_headerTerminator);
		if (stream == null)
			return false;

		// The two bytes after a delimiter decide the outcome: CR LF starts a part, and "--" ends
		// the sequence when followed by CR LF or by fewer than two bytes; anything else throws
		// FormatException.
		if (ReadFully(stream, _buffer, 0, 2) == 2)
		{
			if (_buffer[0] == 13 && _buffer[1] == 10)
			{
				if (_headerParser == null)
					_headerParser = new HeaderParser(stream);
				else
					_headerParser.Reset(stream);
				return true;
			}
			if (_buffer[0] == 45 && _buffer[1] == 45)
			{
				int read = ReadFully(stream, _buffer, 0, 2);
				if (read < 2 || _buffer[0] == 13 && _buffer[1] == 10)
					return false;
			}
		}
		throw new FormatException(MessageFormatter.GetMessage(ResourceStrings.GetString(862033682)));
	}

	public NamedEntryCollection ReadHeaders()
	{
		NamedEntryCollection headers = new NamedEntryCollection();
		while (_headerParser.ReadNext())
			headers.AddNamed(_headerParser.GetName(), _headerParser.GetValue());
		return headers;
	}

	public HeaderEntry ReadNextHeader()
	{
		if (_headerParser.ReadNext())
			return new HeaderEntry(_headerParser.GetName(), _headerParser.GetValue());
		return null;
	}

	/// <summary>
	/// Returns fewer than count bytes only when a Read returns 0 at the end of the stream.
	/// </summary>
	private int ReadFully(Stream stream, byte[] buffer, int offset, int count)
	{
		int total = 0;
		while (true)
		{
			int read = stream.Read(buffer, offset + total, count - total);
			if (read != 0)
			{
				total += read;
				if (total < count)
					continue;
			}
			break;
		}
		return total;
	}
}
