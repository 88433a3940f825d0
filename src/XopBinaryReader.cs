/*
 * Reads binary content in chunks from an XopNodeReader and keeps a small state machine between
 * calls. ReadBase64Binary reads the current content node and any that follow it. ReadElementBinary
 * starts on an element, reads its content and then consumes its end tag. Neither mode can start
 * while the other is in progress. Bytes come from each node's own stream or from a cached
 * MemoryStream over its byte array, and Finish and Reset return the reader to idle so Create can
 * reuse it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

internal sealed class XopBinaryReader
{
	/// <summary>
	/// None means idle; Content and ElementContent record which kind of read is in progress.
	/// </summary>
	internal enum ReaderState
	{
		None,
		Content,
		ElementContent
	}

	private XopNodeReader reader;
	private XopBinaryReader.ReaderState state;
	/// <summary>
	/// Set once the last content node is used up, so the next read returns 0 and resets.
	/// </summary>
	private bool contentEnded;
	/// <summary>
	/// Kept across calls so reads resume where the previous one stopped; cleared when moving to
	/// another node.
	/// </summary>
	private Stream bufferedStream;
	internal XopBinaryReader(XopNodeReader reader)
	{
		this.reader = reader;
	}

	/// <summary>
	/// A bitmask indexed by XmlNodeType value, where bit n set lets node type n start a
	/// ReadBase64Binary.
	/// </summary>
	private static uint contentNodeTypeMask = 123324u;

	public static XopBinaryReader Create(XopBinaryReader binaryReader, XopNodeReader reader)
	{
		if (binaryReader == null)
		{
			return new XopBinaryReader(reader);
		}
		binaryReader.Reset();
		return binaryReader;
	}

	private static void CheckBufferArguments(byte[] buffer, int index, int count)
	{
		if (buffer == null)
		{
			throw new ArgumentNullException(StringDecryptor.ResolveString(1891774930));
		}
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891774920));
		}
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891767020));
		}
		// Written as a subtraction so that index plus count cannot overflow. With length 10, index
		// 8 and count 3, 2 < 3 throws.
		if (buffer.Length - index < count)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891774920));
		}
	}

	public int ReadBase64Binary(byte[] buffer, int index, int count)
	{
		XopBinaryReader.CheckBufferArguments(buffer, index, count);
		switch (state)
		{
			case XopBinaryReader.ReaderState.None:
			{
				if (!XopBinaryReader.IsSkippableNodeType(reader.NodeType))
				{
					throw CreateReadContentException(StringDecryptor.ResolveString(1891772382), reader.NodeType);
				}
				// When no content node is found, 0 is returned and the state stays None.
				if (!BeginReadContent())
				{
					return 0;
				}
				return ReadContent(buffer, index, count);
			}
			case XopBinaryReader.ReaderState.Content:
			{
				return ReadContent(buffer, index, count);
			}
			case XopBinaryReader.ReaderState.ElementContent:
			{
				throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891772340)));
			}
		}
		return 0;
	}

	public int ReadElementBinary(byte[] buffer, int index, int count)
	{
		XopBinaryReader.CheckBufferArguments(buffer, index, count);
		switch (state)
		{
			case XopBinaryReader.ReaderState.None:
			{
				if (reader.NodeType != XmlNodeType.Element)
				{
					throw CreateReadElementContentException(StringDecryptor.ResolveString(1891772326), reader.NodeType);
				}
				if (!BeginReadElementContent())
				{
					return 0;
				}
				return ReadElementContent(buffer, index, count);
			}
			case XopBinaryReader.ReaderState.Content:
			{
				throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891772293)));
			}
			case XopBinaryReader.ReaderState.ElementContent:
			{
				return ReadElementContent(buffer, index, count);
			}
		}
		return 0;
	}

	/// <summary>
	/// Skips the remaining content nodes of an unfinished read. In element mode it then requires
	/// the end tag and consumes it. The state is reset in every case.
	/// </summary>
	public void Finish()
	{
		if (state != XopBinaryReader.ReaderState.None)
		{
			while (MoveToNextContentNode(true))
			{
			}
			if (state == XopBinaryReader.ReaderState.ElementContent)
			{
				if (reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException(string.Format(CultureInfo.InvariantCulture,
						StringDecryptor.ResolveString(1891772279), reader.NodeType.ToString()));
				}
				reader.Read();
			}
		}
		Reset();
	}

	internal void Reset()
	{
		state = XopBinaryReader.ReaderState.None;
		contentEnded = false;
		bufferedStream = null;
	}

	private Stream GetContentStream(Microsoft.Web.Services3.Mime.XopContentsNode node)
	{
		// Stream and reference contents return the node's stream. Array and base64 contents are
		// wrapped once in a read-only MemoryStream.
		switch (node.GetContents().GetState())
		{
			case XopContent.ContentState.Stream:
			case XopContent.ContentState.Reference:
			{
				return node.BinaryStream;
			}
			case XopContent.ContentState.ByteArray:
			case XopContent.ContentState.Base64:
			{
				if (bufferedStream == null)
				{
					byte[] data = node.BinaryData;
					bufferedStream = new MemoryStream(data, false);
				}
				return bufferedStream;
			}
		}
		return null;
	}

	private bool BeginReadContent()
	{
		if (!MoveToNextContentNode(false))
		{
			return false;
		}
		state = XopBinaryReader.ReaderState.Content;
		contentEnded = false;
		return true;
	}

	private bool BeginReadElementContent()
	{
		// IsEmptyElement must be read before Read moves off the element. An empty element returns
		// 0 once consumed.
		bool isEmpty = reader.IsEmptyElement;
		reader.Read();
		if (isEmpty)
		{
			return false;
		}
		if (!MoveToNextContentNode(false))
		{
			// An element with no content nodes must end right away, so its end tag is consumed and
			// 0 is returned.
			if (reader.NodeType != XmlNodeType.EndElement)
			{
				throw new XmlException(string.Format(CultureInfo.InvariantCulture,
					StringDecryptor.ResolveString(1891772279), reader.NodeType.ToString()));
			}
			reader.Read();
			return false;
		}
		state = XopBinaryReader.ReaderState.ElementContent;
		contentEnded = false;
		return true;
	}

	/// <summary>
	/// Fills the buffer across consecutive nodes. With count 100 and nodes of 60 and 30 bytes, it
	/// reads 60, then 30, finds no next node, sets contentEnded and returns 90; the next call
	/// returns 0.
	/// </summary>
	private int ReadContent(byte[] buffer, int index, int count)
	{
		if (contentEnded)
		{
			Reset();
			return 0;
		}
		if (count == 0)
		{
			return 0;
		}
		int read = 0;
		do
		{
			Microsoft.Web.Services3.Mime.XopContentsNode node = reader.GetCurrentNode() as Microsoft.Web.Services3.Mime.XopContentsNode;
			if (node == null)
			{
				throw new XmlException(MessageFormatter.Format(StringDecryptor.ResolveString(1891772240)));
			}
			Stream stream = GetContentStream(node);
			read += XopBinaryReader.ReadFromStream(buffer, index + read, count - read, stream);
			// Returning here leaves the reader on the same node, so the next call continues inside
			// it.
			if (read == count)
			{
				return read;
			}
			bufferedStream = null;
		}
		while (MoveToNextContentNode(true));
		contentEnded = true;
		return read;
	}

	private static int ReadFromStream(byte[] buffer, int index, int count, Stream stream)
	{
		// Loops because Read may return fewer bytes than requested. A return of 0 stops the loop
		// with a partial total.
		int total = 0;
		int read = 0;
		do
		{
			read = stream.Read(buffer, index + total, count - total);
			total += read;
			if (read <= 0)
			{
				break;
			}
		}
		while (count > total);
		return total;
	}

	private int ReadElementContent(byte[] buffer, int index, int count)
	{
		// Checked first so a zero-length request is not mistaken for the end of content.
		if (count == 0)
		{
			return 0;
		}
		int read = ReadContent(buffer, index, count);
		if (read > 0)
		{
			return read;
		}
		// Once content is exhausted the end tag must follow; it is consumed and the state returns
		// to None.
		if (reader.NodeType != XmlNodeType.EndElement)
		{
			throw new XmlException(string.Format(CultureInfo.InvariantCulture,
				StringDecryptor.ResolveString(1891772279), reader.NodeType.ToString()));
		}
		reader.Read();
		state = XopBinaryReader.ReaderState.None;
		return 0;
	}

	/// <summary>
	/// Walks forward and returns true at a text-like node. Comments, processing instructions and
	/// end-entity nodes are passed over, and entity references are resolved when possible. Any
	/// other node stops the walk with false. skipCurrent passes over only the starting node, and an
	/// attribute is never moved past.
	/// </summary>
	private bool MoveToNextContentNode(bool skipCurrent)
	{
		while (true)
		{
			switch (reader.NodeType)
			{
				case XmlNodeType.Attribute:
				{
					return !skipCurrent;
				}
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
				{
					if (!skipCurrent)
					{
						return true;
					}
					break;
				}
				case XmlNodeType.EntityReference:
				{
					if (!reader.CanResolveEntity)
					{
						return false;
					}
					reader.ResolveEntity();
					break;
				}
				case XmlNodeType.ProcessingInstruction:
				case XmlNodeType.Comment:
				case XmlNodeType.EndEntity:
				{
					break;
				}
				default:
				{
					return false;
				}
			}
			// Only the starting node can be skipped; later text nodes are accepted.
			skipCurrent = false;
			if (!reader.Read())
			{
				return false;
			}
		}
	}

	internal static bool IsSkippableNodeType(XmlNodeType nodeType)
	{
		return ((long)XopBinaryReader.contentNodeTypeMask & (1 << (int)nodeType)) != 0L;
	}

	private Exception CreateReadContentException(string methodName, XmlNodeType nodeType)
	{
		return new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
			StringDecryptor.ResolveString(1891772226), methodName, nodeType.ToString()));
	}

	private Exception CreateReadElementContentException(string methodName, XmlNodeType nodeType)
	{
		return new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
			StringDecryptor.ResolveString(1891772084), methodName, nodeType.ToString()));
	}
}
