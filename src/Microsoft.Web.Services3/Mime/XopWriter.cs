using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3.Mime
{
	/// <summary>
	/// Writes a document as a XOP package (MTOM): the infoset as the root MIME part, each binary contents node
	/// as an xop:Include in it and as a binary part after it.
	/// </summary>
	internal sealed class XopWriter : XmlWriter
	{
		private const string XopNamespace = "http://www.w3.org/2004/08/xop/include";
		private readonly MimePartWriter parts;
		private readonly Stream rootPart;
		private readonly XmlWriter inner;
		private readonly List<KeyValuePair<string, XopContentsNode>> attachments = new List<KeyValuePair<string, XopContentsNode>>();
		private bool declareNamespace;
		private bool finished;
		private int depth;

		public XopWriter(Stream stream, Encoding encoding, string startId, string infosetContentType, string boundary)
		{
			parts = new MimePartWriter(stream, boundary, null, 1024);
			parts.WriteHeaderLine("Content-ID", startId);
			parts.WriteHeaderLine("Content-Type", SoapHelper.MtomContentType + "; charset=" + encoding.WebName + "; type=\"" + infosetContentType + "\"");
			parts.WriteHeaderLine("Content-Transfer-Encoding", "8bit");
			rootPart = parts.BeginPart();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = encoding;
			settings.CloseOutput = false;
			inner = XmlWriter.Create(rootPart, settings);
		}

		public void SetDeclareNamespace(bool value)
		{
			declareNamespace = value;
		}

		/// <summary>Writes the node as an xop:Include of a new binary part.</summary>
		public void WriteContentsNode(XopContentsNode node)
		{
			string contentId = ContentIdHelper.GenerateContentID(attachments.Count + 1);
			attachments.Add(new KeyValuePair<string, XopContentsNode>(contentId, node));
			inner.WriteStartElement("xop", "Include", XopNamespace);
			inner.WriteAttributeString("href", "cid:" + Uri.EscapeDataString(contentId.Trim('<', '>')));
			inner.WriteEndElement();
		}

		/// <summary>Ends the root part, writes the binary parts and the closing boundary.</summary>
		private void Finish()
		{
			if (finished)
			{
				return;
			}
			finished = true;
			inner.Flush();
			rootPart.Close();
			foreach (KeyValuePair<string, XopContentsNode> attachment in attachments)
			{
				parts.WriteHeaderLine("Content-ID", attachment.Key);
				parts.WriteHeaderLine("Content-Type", "application/octet-stream");
				parts.WriteHeaderLine("Content-Transfer-Encoding", "binary");
				Stream part = parts.BeginPart();
				byte[] data = attachment.Value.BinaryData;
				part.Write(data, 0, data.Length);
				part.Close();
			}
			parts.Finish();
		}

		public override WriteState WriteState { get { return finished ? WriteState.Closed : inner.WriteState; } }
		public override void Flush() { if (!finished) inner.Flush(); }
		public override void Close() { Finish(); }
		public override string LookupPrefix(string ns) { return inner.LookupPrefix(ns); }
		public override void WriteStartDocument() { inner.WriteStartDocument(); }
		public override void WriteStartDocument(bool standalone) { inner.WriteStartDocument(standalone); }
		public override void WriteEndDocument() { inner.WriteEndDocument(); Finish(); }
		public override void WriteDocType(string name, string pubid, string sysid, string subset) { inner.WriteDocType(name, pubid, sysid, subset); }

		public override void WriteStartElement(string prefix, string localName, string ns)
		{
			inner.WriteStartElement(prefix, localName, ns);
			if (depth++ == 0 && declareNamespace)
			{
				inner.WriteAttributeString("xmlns", "xop", "http://www.w3.org/2000/xmlns/", XopNamespace);
			}
		}

		public override void WriteEndElement() { inner.WriteEndElement(); if (--depth == 0) Finish(); }
		public override void WriteFullEndElement() { inner.WriteFullEndElement(); if (--depth == 0) Finish(); }
		public override void WriteStartAttribute(string prefix, string localName, string ns) { inner.WriteStartAttribute(prefix, localName, ns); }
		public override void WriteEndAttribute() { inner.WriteEndAttribute(); }
		public override void WriteCData(string text) { inner.WriteCData(text); }
		public override void WriteComment(string text) { inner.WriteComment(text); }
		public override void WriteProcessingInstruction(string name, string text) { inner.WriteProcessingInstruction(name, text); }
		public override void WriteEntityRef(string name) { inner.WriteEntityRef(name); }
		public override void WriteCharEntity(char ch) { inner.WriteCharEntity(ch); }
		public override void WriteWhitespace(string ws) { inner.WriteWhitespace(ws); }
		public override void WriteString(string text) { inner.WriteString(text); }
		public override void WriteSurrogateCharEntity(char lowChar, char highChar) { inner.WriteSurrogateCharEntity(lowChar, highChar); }
		public override void WriteChars(char[] buffer, int index, int count) { inner.WriteChars(buffer, index, count); }
		public override void WriteRaw(char[] buffer, int index, int count) { inner.WriteRaw(buffer, index, count); }
		public override void WriteRaw(string data) { inner.WriteRaw(data); }
		public override void WriteBase64(byte[] buffer, int index, int count) { inner.WriteBase64(buffer, index, count); }
	}
}
