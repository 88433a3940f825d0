/*
 * Reads header lines from the front of a stream and then hands out what follows. The constructor
 * wraps the stream in a BoundaryScanner and gives a HeaderReader a view of it limited by
 * _lastPartLimiter. ReadHeaders and ReadNextHeader pull entries from that reader, and
 * TakeBodyStream closes it and returns a view with no limiter.
 */
using System;
using System.IO;

internal sealed class HeaderStreamReader
{
	private static byte[] _lastPartLimiter;

	private bool _isGetStreamCallable;

	private HeaderReader _tokenizer;

	private BoundaryScanner _upstreamStream;

	public HeaderStreamReader(Stream stream)
	{
		if (stream == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958898263));
		}

		_upstreamStream = new BoundaryScanner(stream);
		_tokenizer = new HeaderReader(_upstreamStream.GetLimitedStream(_lastPartLimiter));
	}

	public Stream TakeBodyStream()
	{
		// The flag is set after the first successful call, so the body stream can be taken once; a
		// second call throws.
		if (_isGetStreamCallable)
		{
			throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958898254)));
		}

		// The header reader is closed before the body view is taken, so header reads stop once the
		// body is handed out.
		_tokenizer.Close();
		Stream result = _upstreamStream.GetLimitedStream(null);
		_isGetStreamCallable = true;
		return result;
	}

	public NamedItemCollection ReadHeaders()
	{
		NamedItemCollection result = new NamedItemCollection();
		while (_tokenizer.ReadLine())
		{
			result.Add(_tokenizer.GetValueText(), _tokenizer.GetLineText());
		}
		return result;
	}

	public HeaderEntry ReadNextHeader()
	{
		if (_tokenizer.ReadLine())
		{
			return new HeaderEntry(_tokenizer.GetValueText(), _tokenizer.GetLineText());
		}
		// Null marks the end of the headers.
		return null;
	}
}
