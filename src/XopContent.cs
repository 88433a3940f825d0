/*
 * Keeps binary content in one form at a time: base64 text, a byte array, a stream, or an href
 * resolved through the owning XopDocument. It converts only when a caller asks for a different
 * form. Each setter clears every field and stores its own form. AsBytes, AsStream and GetText go
 * through SetRepresentation, which replaces the stored form with the converted one, so only the
 * new form is held afterwards.
 */
using System;
using System.IO;

using Microsoft.Web.Services3.Mime;

/// <remarks>
/// Holds the content of an <see cref="XopContentsNode"/>. The
/// content can be provided as a base64 encoded string, a byte
/// array, a <see cref="Stream"/> or a reference to a part of the
/// owning document. It converts between the representations as required.
/// </remarks>
internal sealed class XopContent
{
	public enum ContentState
	{
		Base64,		// base64 encoded ASCII string
		ByteArray,	// byte[]
		Stream,		// System.IO.Stream
		Reference,	// href of a part of the owning document
		None
	}

	/// <summary>
	/// A new instance reports the Base64 state, the first enum member, with a null string until a
	/// setter is called.
	/// </summary>
	private ContentState representation;
	private string base64;
	private string href;
	private Stream stream;
	private byte[] bytes;
	private XopContentsNode owner;

	public XopContent (XopContentsNode owner)
	{
		this.owner = owner;
	}

	public ContentState GetState ()
	{
		return this.representation;
	}

	private void Clear ()
	{
		this.representation = ContentState.None;
		this.bytes = null;
		this.href = null;
		this.stream = null;
		this.base64 = null;
	}

	private void SetRepresentation (ContentState representation)
	{
		if (representation == this.representation)
			return;

		// Only the conversion to base64 is refused for a locked owner; the byte array and stream
		// conversions still proceed.
		if (representation == ContentState.Base64)
		{
			// locked XOP document cannot change data
			if (this.owner.Locked)
				throw new XopDocumentException
					(MessageFormatter.Format (StringDecryptor.GetString (-1958899924)));

			// The bytes are obtained before Clear, because Clear drops the fields that the
			// conversion reads from.
			byte[] bytes = ConvertToByteArray ();
			Clear ();
			this.base64 = Convert.ToBase64String (bytes);
			this.representation = ContentState.Base64;
		}
		else if (representation == ContentState.ByteArray)
		{
			byte[] bytes = ConvertToByteArray ();
			Clear ();
			this.bytes = bytes;
			this.representation = ContentState.ByteArray;
		}
		else if (representation == ContentState.Stream)
		{
			Stream stream = ConvertToStream ();
			Clear ();
			this.stream = stream;
			this.representation = ContentState.Stream;
		}
		else
			throw new InvalidOperationException ();
	}

	private byte[] ConvertToByteArray ()
	{
		byte[] result = null;
		switch (this.representation)
		{
			case ContentState.ByteArray:
				result = this.bytes;
				break;

			case ContentState.Base64:
				try
				{
					result = Convert.FromBase64String (this.base64);
				}
				catch (FormatException)
				{
					// Invalid base64 text becomes an XopDocumentException whose message includes
					// the offending text.
					throw new XopDocumentException
						(MessageFormatter.Format (StringDecryptor.GetString (-1958899910),
												  new object[] { this.base64 }));
				}
				break;

			case ContentState.Stream:
				result = GetByteArray (this.stream);
				break;

			// Reference content first becomes a Stream, which fetches the part once. The recursive
			// call then takes the Stream case and turns it into bytes.
			case ContentState.Reference:
				SetRepresentation (ContentState.Stream);
				result = ConvertToByteArray ();
				break;

			default:
				throw new InvalidOperationException ();
		}
		return result;
	}

	private Stream ConvertToStream ()
	{
		Stream result = null;
		switch (this.representation)
		{
			case ContentState.ByteArray:
				// The stream is writable and publicly visible, so GetByteArray can later reuse its
				// buffer through GetBuffer without copying.
				result = new MemoryStream (this.bytes, 0,
										   this.bytes.Length, true, true);
				break;

			case ContentState.Base64:
			{
				byte[] bytes = Convert.FromBase64String (this.base64);
				result = new MemoryStream (bytes, 0,
										   bytes.Length, true, true);
				break;
			}

			case ContentState.Stream:
				result = this.stream;
				break;

			case ContentState.Reference:
				result = JustGetStream ();
				break;

			default:
				throw new InvalidOperationException ();
		}
		return result;
	}

	static byte[] GetByteArray (Stream stream)
	{
		byte[] result = null;
		// A MemoryStream always yields a result here, either its own buffer or a copy. Only other
		// streams reach the ReadToMemory branch, which recurses on the resulting MemoryStream.
		MemoryStream mem = stream as MemoryStream;
		if (mem != null)
		{
			byte[] buf = null;
			try
			{
				buf = mem.GetBuffer ();
			}
			catch (UnauthorizedAccessException)
			{
				buf = null;
			}
			result = GetByteArray (mem, buf);
		}

		if (result == null)
		{
			mem = StreamHelper.ReadToMemory (stream);
			result = GetByteArray (mem);
		}
		return result;
	}

	static byte[] GetByteArray (MemoryStream mem, byte[] buf)
	{
		// The buffer is returned as-is only when reading starts at 0 and it holds exactly the
		// stream's data. A 10-byte stream over a 16-byte buffer is copied instead, and the copy
		// moves the stream position to the end.
		if (buf != null && mem.Position == 0 && mem.Length == buf.Length)
			return buf;

		long len = mem.Length - mem.Position;
		byte[] data = new byte[len];
		mem.Read (data, 0, (int) len);
		return data;
	}

	Stream JustGetStream ()
	{
		// The cast fails unless the owner node belongs to an XopDocument, which resolves the
		// stored href.
		XopDocument owner = (XopDocument) this.owner.OwnerDocument;
		return owner.GetContentStream (this.href);
	}

	public string GetText ()
	{
		string result = string.Empty;
		switch (this.representation)
		{
			case ContentState.ByteArray:
				result = Convert.ToBase64String (this.bytes);
				break;

			case ContentState.Base64:
				result = this.base64;
				break;

			// Stream and reference content is turned into a byte array here and stays that way, so
			// a later AsStream wraps those bytes in a new MemoryStream.
			case ContentState.Stream:
			case ContentState.Reference:
				SetRepresentation (ContentState.ByteArray);
				result = Convert.ToBase64String (this.bytes);
				break;

			default:
				throw new InvalidOperationException ();
		}
		return result;
	}

	public byte[] AsBytes ()
	{
		SetRepresentation (ContentState.ByteArray);
		return this.bytes;
	}

	public Stream AsStream ()
	{
		SetRepresentation (ContentState.Stream);
		return this.stream;
	}

	public void SetText (string base64)
	{
		Clear();
		this.representation = ContentState.Base64;
		this.base64 = base64;
	}

	public void SetBytes (byte[] bytes)
	{
		Clear();
		this.representation = ContentState.ByteArray;
		this.bytes = bytes;
	}

	public void SetStream (Stream stream)
	{
		Clear();
		this.representation = ContentState.Stream;
		this.stream = stream;
	}

	/// <summary>
	/// The href is not resolved here; the part is fetched only when content is first converted.
	/// </summary>
	public void SetReference (string href)
	{
		Clear();
		this.representation = ContentState.Reference;
		this.href = href;
	}
}
