/*
 * Gathers several small helpers that mostly stand apart: a WebResponse with no content, a
 * date-based filter for disk files and zip entries, a node that hands itself to a visitor, a WSE
 * receive filter that checks signatures, a growable byte buffer, a stream wrapper that counts
 * bytes, a reader for MIME part headers, and a SOAP formatter that wraps MTOM output in a framing
 * record. The security filter is the one stateful pair: ProcessMessage sets a flag that
 * ValidateMessageSecurity later reads on the same instance. The framing formatter hands the
 * envelope body to SoapMtomFormatter in both directions. All literal text comes from
 * StringDecryptor.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using BrimeTra.Utils;
using BrimeTra.Utils.Zip;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Messaging.Framing;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

/// <summary>
/// Stands in for a response with no body: length is zero and the stream is null, so callers must
/// check for null before reading.
/// </summary>
internal sealed class EmptyWebResponse : WebResponse {
	public override long ContentLength {
		get {
			return 0L;
		}
	}

	public override string ContentType {
		get {
			return StringDecryptor.GetString(-1958884246);
		}
	}

	public override Stream GetResponseStream() {
		return null;
	}

	public override WebHeaderCollection Headers {
		get {
			// A new empty collection is built on each call, so header changes made by a caller are
			// not kept.
			return new WebHeaderCollection();
		}
	}
}

/// <summary>
/// Matches a file or a zip entry by comparing one of its three timestamps against Threshold with
/// Operator.
/// </summary>
internal sealed class TimeComparisonFilter : FileFilter {
	internal ComparisonOperator Operator;

	internal WhichTime TimeKind;

	internal DateTime Threshold;

	/// <summary>
	/// Produces the time kind, the operator's description and the formatted threshold, separated by
	/// single spaces.
	/// </summary>
	public override string ToString() {
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(this.TimeKind.ToString()).Append(' ').Append(EnumDescriptionHelper.GetDescription(this.Operator)).Append(' ')
			.Append(this.Threshold.ToString(StringDecryptor.GetString(-1958945010)));
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Disk times are read in UTC; DateTime comparison looks only at ticks and ignores Kind, so
	/// Threshold is effectively treated as UTC here.
	/// </summary>
	internal override bool MatchesPath(string fullPath) {
		DateTime time;
		switch (TimeKind) {
			case WhichTime.atime:
				time = File.GetLastAccessTimeUtc(fullPath);
				break;
			case WhichTime.mtime:
				time = File.GetLastWriteTimeUtc(fullPath);
				break;
			case WhichTime.ctime:
				time = File.GetCreationTimeUtc(fullPath);
				break;
			// Any TimeKind value outside the three handled ones fails instead of matching nothing.
			default:
				throw new ArgumentException(StringDecryptor.GetString(-1958945291));
		}

		return Compare(time);
	}

	/// <summary>
	/// Shared by both match methods, so paths and zip entries follow the same operator rules; for
	/// example, with LesserThan and a Threshold of noon, an 11:59 time matches and a 12:00 time
	/// does not.
	/// </summary>
	private bool Compare(DateTime x) {
		bool result = false;
		switch (Operator) {
			case ComparisonOperator.GreaterThanOrEqualTo:
				result = x >= Threshold;
				break;
			case ComparisonOperator.GreaterThan:
				result = x > Threshold;
				break;
			case ComparisonOperator.LesserThanOrEqualTo:
				result = x <= Threshold;
				break;
			case ComparisonOperator.LesserThan:
				result = x < Threshold;
				break;
			case ComparisonOperator.EqualTo:
				result = x == Threshold;
				break;
			case ComparisonOperator.NotEqualTo:
				result = x != Threshold;
				break;
			default:
				throw new ArgumentException(StringDecryptor.GetString(-1958945291));
		}

		return result;
	}

	/// <summary>
	/// Entry times come straight from the zip entry, with no UTC conversion, unlike the path
	/// branch.
	/// </summary>
	internal override bool MatchesEntry(ZipEntry entry) {
		DateTime time;
		switch (TimeKind) {
			case WhichTime.atime:
				time = entry.Atime;
				break;
			case WhichTime.mtime:
				time = entry.Mtime;
				break;
			case WhichTime.ctime:
				time = entry.Ctime;
				break;
			default:
				throw new Exception(StringDecryptor.GetString(-1958945342));
		}

		return Compare(time);
	}
}

/// <summary>
/// Double dispatch: each Accept method calls back into the visitor with this node, so the visitor
/// chooses behaviour by which Visit method it receives.
/// </summary>
internal sealed class DispatchTarget : NodeVisitor {
	internal void AcceptFirst(NodeVisitor g) {
		g.VisitFirst(this);
	}

	internal void AcceptSecond(NodeVisitor g) {
		g.VisitSecond(this);
	}

	/// <summary>
	/// Each call creates a fresh enumerator that starts from this node.
	/// </summary>
	internal LinkedListEnumerator CreateContext() {
		return new LinkedListEnumerator(this);
	}
}

internal sealed class SignatureVerifyingFilter : ReceiveSecurityFilter {
	/// <summary>
	/// Set in ProcessMessage and read in ValidateMessageSecurity; nothing resets it, so once true
	/// it stays true for later messages on this instance.
	/// </summary>
	private bool ephemeralKeyVerified;

	private readonly bool requireSignatureConfirmation;

	private readonly bool requireEncryptedEphemeralKey;

	/// <summary>
	/// Supplies the key identifier written into the incoming token reference; without it,
	/// ProcessMessage rejects every message.
	/// </summary>
	private readonly X509SecurityToken expectedToken;

	public SignatureVerifyingFilter(String intendedActor, bool clientAssertionsOnly, X509SecurityToken oneidToken, bool requireSignatureConfirmation, bool requireEncryptedEphemeralKey)
		: base(intendedActor, clientAssertionsOnly) {
		this.expectedToken = oneidToken;
		this.requireSignatureConfirmation = requireSignatureConfirmation;
		this.requireEncryptedEphemeralKey = requireEncryptedEphemeralKey;
	}

	public override SoapFilterResult ProcessMessage(SoapEnvelope envelope) {
		if (this.expectedToken == null) {
			throw new ResponseProcessingException(StringDecryptor.GetString(-1958928607), new ArgumentException(StringDecryptor.GetString(-1958871975)), envelope);
		} else {
			// The prefixes registered here are what the XPath queries below rely on.
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(envelope.NameTable);
			xmlNamespaceManager.AddNamespace(StringDecryptor.GetString(-1958891802), StringDecryptor.GetString(-1958888609));
			xmlNamespaceManager.AddNamespace(StringDecryptor.GetString(-1958928660), StringDecryptor.GetString(-1958909103));
			xmlNamespaceManager.AddNamespace(StringDecryptor.GetString(-1958902193), StringDecryptor.GetString(-1958902219));
			xmlNamespaceManager.AddNamespace(StringDecryptor.GetString(-1958928646), StringDecryptor.GetString(-1958909200));
			xmlNamespaceManager.AddNamespace(StringDecryptor.GetString(-1958928696), StringDecryptor.GetString(-1958902409));
			XmlNodeList xmlNodeList = envelope.SelectNodes(StringDecryptor.GetString(-1958928688), xmlNamespaceManager);
			if (xmlNodeList != null && xmlNodeList.Count > 0) {
				// Only the first match from the first query is searched for a token reference.
				XmlNodeList xmlNodeList2 = xmlNodeList[0].SelectNodes(StringDecryptor.GetString(-1958928799), xmlNamespaceManager);
				XmlNodeList xmlNodeList3 = envelope.SelectNodes(StringDecryptor.GetString(-1958928829), xmlNamespaceManager);
				// The rewrite happens only when a token reference is found; otherwise the envelope
				// reaches the base filter unchanged.
				if (xmlNodeList2 != null && xmlNodeList2.Count > 0) {
					SecurityTokenReference securityTokenReference = new SecurityTokenReference((XmlElement)xmlNodeList2[0]);
					KeyIdentifier keyIdentifier = new KeyIdentifier(this.expectedToken.KeyIdentifier.Identifier);
					securityTokenReference.KeyIdentifier = keyIdentifier;
					// The old children are removed before the rebuilt reference, now carrying the
					// expected token's key identifier, is appended, so the node holds exactly one
					// reference.
					xmlNodeList[0].RemoveAll();
					xmlNodeList[0].AppendChild(securityTokenReference.GetXml(envelope));
					// The encrypted key is checked only after a reference has been rewritten; if
					// VerifyToken throws, the flag stays unset.
					if (xmlNodeList3 != null && xmlNodeList3.Count > 0) {
						EncryptedKeyToken token = new EncryptedKeyToken((XmlElement)xmlNodeList3[0]);
						EncryptedKeyTokenManager encryptedKeyTokenManager = new EncryptedKeyTokenManager();
						encryptedKeyTokenManager.VerifyToken(token);
						this.ephemeralKeyVerified = true;
					}
				}
			}

			// The base filter always runs last, on the possibly rewritten envelope.
			return base.ProcessMessage(envelope);
		}
	}

	public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) {
		// When the envelope contains at least one element with this name and namespace, neither
		// check below runs.
		if (envelope.GetElementsByTagName(StringDecryptor.GetString(-1958908994), StringDecryptor.GetString(-1958909103)).Count <= 0) {
			if (this.requireEncryptedEphemeralKey && !this.ephemeralKeyVerified) {
				throw new ResponseProcessingException(StringDecryptor.GetString(-1958928889), null, envelope);
			} else {
				// Both checks scan every reference of every MessageSignature, and both targets
				// must be signed; a null security header therefore fails the first check.
				if (this.requireSignatureConfirmation) {
					bool flag = false;
					bool flag2 = false;
					if (security != null) {
						SecurityElementCollection elements = security.Elements;
						for (int i = 0; i < elements.Count; i++) {
							MessageSignature messageSignature = elements[i] as MessageSignature;
							if (messageSignature != null) {
								foreach (SignatureReference signatureReference in messageSignature.SignedInfo.References) {
									if (signatureReference.TargetElement.LocalName.Equals(StringDecryptor.GetString(-1958908906)) && signatureReference.TargetElement.NamespaceURI.Equals(StringDecryptor.GetString(-1958909103))) {
										flag = true;
									}

									if (signatureReference.TargetElement.LocalName.Equals(StringDecryptor.GetString(-1958894605)) && signatureReference.TargetElement.NamespaceURI.Equals(StringDecryptor.GetString(-1958891829))) {
										flag2 = true;
									}
								}
							}
						}
					}

					// The first missing target is reported first, so only one error comes out even
					// when both targets are unsigned.
					if (!flag) {
						throw new ResponseProcessingException(StringDecryptor.GetString(-1958928946), null, envelope);
					}

					if (!flag2) {
						throw new ResponseProcessingException(StringDecryptor.GetString(-1958929022), null, envelope);
					}
				}

				return;
			}
		}
	}
}

internal sealed partial class ByteBuffer {
	/// <summary>
	/// Valid data is the first position bytes; anything past that is stale or unused.
	/// </summary>
	private byte[] buffer;

	private int position;

	public ByteBuffer(int capacity) {
		buffer = new byte[capacity];
	}

	/// <summary>
	/// Grows to double the size or to exactly what is needed, whichever is larger; with 16 bytes,
	/// position 10 and a write of 8, the new array is max(32, 18) = 32. A zero capacity still works
	/// because the second term wins.
	/// </summary>
	private void EnsureCapacity(int length) {
		if (length > buffer.Length - position) {
			byte[] array = new byte[Math.Max(buffer.Length * 2, position + length)];
			Buffer.BlockCopy(buffer, 0, array, 0, position);
			buffer = array;
		}
	}

	public void Write(byte b) {
		EnsureCapacity(1);
		byte[] array = buffer;
		int num = position;
		position = num + 1;
		array[num] = b;
	}

	public void Write(char c) {
		EnsureCapacity(1);
		// Only chars up to 255 fit in one byte; larger ones throw instead of being cut short.
		if (c > 255) {
			throw new FormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958897461)));
		}

		byte[] array = buffer;
		int num = position;
		position = num + 1;
		array[num] = (byte)c;
	}

	/// <summary>
	/// Writes the decimal digits in invariant culture, so -42 becomes the three bytes '-', '4',
	/// '2'.
	/// </summary>
	public void Write(int n) {
		Write(n.ToString(CultureInfo.InvariantCulture));
	}

	public void Write(byte[] data) {
		Write(data, 0, data.Length);
	}

	public void Write(byte[] data, int offset, int length) {
		EnsureCapacity(length);
		Buffer.BlockCopy(data, offset, buffer, position, length);
		position += length;
	}

	public void Write(char[] data) {
		Write(data, 0, data.Length);
	}

	public void Write(char[] data, int offset, int length) {
		EnsureCapacity(length);
		// Bytes are stored before position moves, so a char above 255 partway through throws with
		// position unchanged and the earlier bytes sitting past it.
		for (int i = 0; i < length; i++) {
			char c = data[offset + i];
			if (c > 255) {
				throw new FormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958897461)));
			}

			buffer[position + i] = (byte)c;
		}

		position += length;
	}

	public void Write(string s) {
		Write(s, 0, s.Length);
	}

	public void Write(string s, int offset, int length) {
		EnsureCapacity(length);
		for (int i = 0; i < length; i++) {
			char c = s[offset + i];
			if (c > 255) {
				throw new FormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958897461)));
			}

			buffer[position + i] = (byte)c;
		}

		position += length;
	}

	public int GetPosition() {
		return position;
	}

	/// <summary>
	/// Returns the internal array, not a copy; it may be longer than GetPosition and is replaced
	/// whenever the buffer grows.
	/// </summary>
	public byte[] GetBuffer() {
		return buffer;
	}

	/// <summary>
	/// Keeps the allocated array, so later writes reuse its capacity and overwrite old bytes.
	/// </summary>
	public void Reset() {
		position = 0;
	}
}

/// <summary>
/// Passes every call through to the wrapped stream and counts bytes read and written; seeking and
/// SetLength leave both counters alone.
/// </summary>
internal sealed class CountingStream : Stream {
	private Stream innerStream;

	private long bytesWritten;

	private long bytesRead;

	public CountingStream(Stream original) {
		innerStream = original;
	}

	public long BytesWritten() {
		return bytesWritten;
	}

	public long BytesRead() {
		return bytesRead;
	}

	/// <summary>
	/// The subtraction happens before the check, so a rollback past zero throws with the count
	/// already negative and inner streams untouched.
	/// </summary>
	public void Rollback(long count) {
		bytesWritten -= count;
		if (bytesWritten < 0) {
			throw new InvalidOperationException();
		}

		// Nested counters are rolled back by the same amount, keeping each layer's written count
		// in step.
		if (innerStream is CountingStream) {
			((CountingStream)innerStream).Rollback(count);
		}
	}

	public override int Read(byte[] buf, int index, int count) {
		int result = innerStream.Read(buf, index, count);
		// Counts the bytes actually returned, which can be fewer than requested or zero at end of
		// stream.
		bytesRead += result;

		return result;
	}

	public override void Write(byte[] buf, int offset, int count) {
		innerStream.Write(buf, offset, count);
		// Counts the full requested length once the inner write returns.
		bytesWritten += count;
	}

	public override bool CanRead => innerStream.CanRead;

	public override bool CanSeek => innerStream.CanSeek;

	public override bool CanWrite => innerStream.CanWrite;

	public override void Flush() {
		innerStream.Flush();
	}

	public override long Length => innerStream.Length;

	public override long Position {
		get {
			return innerStream.Position;
		}
		set {
			innerStream.Seek(value, SeekOrigin.Begin);
		}
	}

	public override long Seek(long offset, SeekOrigin origin) {
		return innerStream.Seek(offset, origin);
	}

	public override void SetLength(long value) {
		innerStream.SetLength(value);
	}
}

/// <summary>
/// Builds a part description from the next set of MIME headers, then opens that part's body stream.
/// </summary>
internal sealed class MtomPartLocator : ReportFileBase {
	public MtomPartLocator(MultipartReader reader) {
		// Headers must be read before OpenPartStream so the reader sits at the start of the part
		// body.
		NamedItemCollection headers = reader.ReadHeaders();
		// This header and the next are required; a missing one throws with that header's name as
		// the format argument.
		HeaderEntry header = headers.GetQuinary();
		if (header == null) {
			object[] t = new object[1] { StringDecryptor.GetString(-1958878714)
			};
			throw new Microsoft.Web.Services3.Mime.XopDocumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958898387), t));
		}

		Name = header.GetValue();
		header = headers.GetQuaternary();
		if (header == null) {
			object[] t = new object[1] { StringDecryptor.GetString(-1958897871)
			};
			throw new Microsoft.Web.Services3.Mime.XopDocumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958898387), t));
		}

		Location = header.GetValue();
		header = headers.GetTertiary();
		// The third header is optional, and ContentType is null when it is absent.
		if (header != null) {
			ContentType = header.GetValue();
		} else {
			ContentType = null;
		}

		DataStream = reader.OpenPartStream();
	}
}

internal sealed partial class MtomSoapFormatter : ISoapFormatter {
	bool ISoapFormatter.MatchContentType(string contentType) {
		return ContentIdHelper.MatchesContentType(contentType);
	}

	void ISoapFormatter.Serialize(SoapEnvelope envelope, Stream outputStream) {
		if (envelope == null) {
			throw new ArgumentNullException(StringDecryptor.GetString(-1958878735));
		}

		if (outputStream == null) {
			throw new ArgumentNullException(StringDecryptor.GetString(-1958878726));
		}

		// The envelope is written as a single framing record whose id is a prefix plus a new GUID
		// and whose type is the current SOAP namespace URI.
		FramingWriter framingWriter = new FramingWriter(outputStream);
		Guid guid = Guid.NewGuid();
		FramingRecord framingRecord = framingWriter.NewRecord(StringDecryptor.GetString(-1958882527) + guid.ToString(), envelope.CurrentSoap.NamespaceURI, FramingTypeFormat.AbsoluteUri, -1);
		ISoapFormatter soapFormatter = new SoapMtomFormatter();
		// The MTOM formatter writes into the record body; closing the writer afterwards finishes
		// the record before the outer stream is flushed.
		soapFormatter.Serialize(envelope, framingRecord.BodyStream);
		if (framingWriter != null) {
			framingWriter.Close();
		}

		outputStream.Flush();
	}

	SoapEnvelope ISoapFormatter.Deserialize(Stream inputStream) {
		if (inputStream == null) {
			throw new ArgumentNullException(StringDecryptor.GetString(-1958878777));
		}

		// Record size is capped by the configured maximum message length.
		FramingReader framingReader = new FramingReader(inputStream, WebServicesConfiguration.MessagingConfiguration.MaxMessageLengthInBytes);
		FramingRecord framingRecord = framingReader.ReadRecord();
		// The record type must be an absolute URI naming either the SOAP 1.1 or the SOAP 1.2
		// namespace, or reading stops before the body is parsed.
		if (framingRecord.TypeFormat != FramingTypeFormat.AbsoluteUri) {
			throw new FramingFormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958878039)));
		}

		if (!SoapHelper.IsSoapNamespace(framingRecord.Type)) {
			object[] t = new object[3] { SoapHelper.Soap11.NamespaceURI, SoapHelper.Soap12.NamespaceURI, framingRecord.Type
			};
			throw new FramingFormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958878028), t));
		}

		// The envelope is fully parsed before the finally block closes the record and the reader,
		// including when parsing throws.
		try {
			ISoapFormatter soapFormatter = new SoapMtomFormatter();
			return soapFormatter.Deserialize(framingRecord.BodyStream);
		} finally {
			framingRecord.Close();
			framingReader.Close();
		}
	}
}
