using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Web.Services3.Mime
{
	/// <summary>
	/// Writes into a node of a XOP document. Binary content (WriteBase64) is kept as a part of its own and written
	/// as an xop:Include, which the document turns into a contents node reading that part when the writer closes.
	/// </summary>
	internal sealed class XopNodeWriter : XmlWriter, MimeReaderBase
	{
		private const string XopNamespace = "http://www.w3.org/2004/08/xop/include";
		private readonly XopDocument document;
		private readonly XmlWriter output;
		private readonly Dictionary<string, ReportFileBase> parts = new Dictionary<string, ReportFileBase>();
		private MemoryStream binary;
		private EventHandler closed;
		private bool isClosed;

		public XopNodeWriter(XopDocument document, XmlNode node)
		{
			this.document = document;
			output = node.CreateNavigator().AppendChild();
		}

		public void AddClosedHandler(EventHandler handler)
		{
			closed += handler;
		}

		/// <summary>The writer into the node; closing it puts what was written into the node.</summary>
		public XmlWriter GetOutput()
		{
			return output;
		}

		public void ProcessRemainingParts(bool disposeUnneededInput)
		{
		}

		public ReportFileBase GetStartPart()
		{
			return null;
		}

		public ReportFileBase GetPartById(string contentId)
		{
			ReportFileBase part;
			return parts.TryGetValue(ContentIdNormalizer.Normalize(contentId), out part) ? part : null;
		}

		/// <summary>Ends the binary content written so far: keeps it as a part and writes its xop:Include.</summary>
		private void EndBinary()
		{
			if (binary == null)
			{
				return;
			}
			string contentId = ContentIdHelper.GenerateContentID(parts.Count + 1).Trim('<', '>');
			binary.Position = 0;
			parts[contentId] = new BinaryPart(contentId, binary);
			binary = null;
			document.SetLoading(true);
			try
			{
				output.WriteStartElement("xop", "Include", XopNamespace);
				output.WriteAttributeString("href", "cid:" + Uri.EscapeDataString(contentId));
				output.WriteEndElement();
			}
			finally
			{
				document.SetLoading(false);
			}
		}

		public override void WriteBase64(byte[] buffer, int index, int count)
		{
			if (binary == null)
			{
				binary = new MemoryStream();
			}
			binary.Write(buffer, index, count);
		}

		public override void Close()
		{
			if (isClosed)
			{
				return;
			}
			EndBinary();
			isClosed = true;
			if (closed != null)
			{
				closed(this, EventArgs.Empty);
			}
			else
			{
				output.Close();
			}
		}

		public override WriteState WriteState { get { return isClosed ? WriteState.Closed : output.WriteState; } }
		public override void Flush() { EndBinary(); output.Flush(); }
		public override string LookupPrefix(string ns) { return output.LookupPrefix(ns); }
		public override void WriteStartDocument() { output.WriteStartDocument(); }
		public override void WriteStartDocument(bool standalone) { output.WriteStartDocument(standalone); }
		public override void WriteEndDocument() { EndBinary(); output.WriteEndDocument(); }
		public override void WriteDocType(string name, string pubid, string sysid, string subset) { output.WriteDocType(name, pubid, sysid, subset); }
		public override void WriteStartElement(string prefix, string localName, string ns) { EndBinary(); output.WriteStartElement(prefix, localName, ns); }
		public override void WriteEndElement() { EndBinary(); output.WriteEndElement(); }
		public override void WriteFullEndElement() { EndBinary(); output.WriteFullEndElement(); }
		public override void WriteStartAttribute(string prefix, string localName, string ns) { EndBinary(); output.WriteStartAttribute(prefix, localName, ns); }
		public override void WriteEndAttribute() { output.WriteEndAttribute(); }
		public override void WriteCData(string text) { EndBinary(); output.WriteCData(text); }
		public override void WriteComment(string text) { EndBinary(); output.WriteComment(text); }
		public override void WriteProcessingInstruction(string name, string text) { EndBinary(); output.WriteProcessingInstruction(name, text); }
		public override void WriteEntityRef(string name) { EndBinary(); output.WriteEntityRef(name); }
		public override void WriteCharEntity(char ch) { EndBinary(); output.WriteCharEntity(ch); }
		public override void WriteWhitespace(string ws) { EndBinary(); output.WriteWhitespace(ws); }
		public override void WriteString(string text) { EndBinary(); output.WriteString(text); }
		public override void WriteSurrogateCharEntity(char lowChar, char highChar) { EndBinary(); output.WriteSurrogateCharEntity(lowChar, highChar); }
		public override void WriteChars(char[] buffer, int index, int count) { EndBinary(); output.WriteChars(buffer, index, count); }
		public override void WriteRaw(char[] buffer, int index, int count) { EndBinary(); output.WriteRaw(buffer, index, count); }
		public override void WriteRaw(string data) { EndBinary(); output.WriteRaw(data); }

		/// <summary>A binary part written through the writer.</summary>
		private sealed class BinaryPart : ReportFileBase
		{
			public BinaryPart(string contentId, Stream data)
			{
				Location = contentId;
				// the transfer encoding of a binary part, as the document checks it
				ContentType = StringDecryptor.GetString(-1958898304);
				DataStream = data;
			}
		}
	}
}
