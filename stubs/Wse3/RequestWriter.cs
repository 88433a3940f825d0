// Stands in for WSE 3.0 (Microsoft.Web.Services3): the XmlWriter base of its request writer, which hands every call on to the writer
// it is given and, once the serializer has written the whole document, finishes the request; and the request stream that carries
// an envelope to a transport that is not HTTP.
using System;
using System.IO;
using System.Xml;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3
{
    internal abstract class XmlWriterStream : XmlWriter
    {
        private XmlWriter writer;
        private readonly bool finishOnEndDocument, finishOnClose;
        private bool ended, finished;

        protected XmlWriterStream(XmlWriter writer, bool finishOnEndDocument, bool finishOnClose)
        {
            this.writer = writer; this.finishOnEndDocument = finishOnEndDocument; this.finishOnClose = finishOnClose;
        }

        protected XmlWriter GetWriter() { return writer; }
        protected void SetWriter(XmlWriter value) { if (value == null) throw new ArgumentNullException("value"); writer = value; }
        /// <summary>Runs once, when the document is ended and flushed, or when the writer is closed.</summary>
        protected abstract void FinishRequest();

        private void Finish() { if (finished) return; finished = true; FinishRequest(); }

        public override void Flush() { if (finished) return; writer.Flush(); if (ended && finishOnEndDocument) Finish(); }
        public override void Close() { if (!finished && finishOnClose) Finish(); }
        public override WriteState WriteState { get { return finished ? WriteState.Closed : writer.WriteState; } }
        public override string LookupPrefix(string ns) { return writer.LookupPrefix(ns); }
        public override void WriteStartDocument() { writer.WriteStartDocument(); }
        public override void WriteStartDocument(bool standalone) { writer.WriteStartDocument(standalone); }
        public override void WriteEndDocument() { writer.WriteEndDocument(); ended = true; }
        public override void WriteDocType(string name, string pubid, string sysid, string subset) { writer.WriteDocType(name, pubid, sysid, subset); }
        public override void WriteStartElement(string prefix, string localName, string ns) { writer.WriteStartElement(prefix, localName, ns); }
        public override void WriteEndElement() { writer.WriteEndElement(); }
        public override void WriteFullEndElement() { writer.WriteFullEndElement(); }
        public override void WriteStartAttribute(string prefix, string localName, string ns) { writer.WriteStartAttribute(prefix, localName, ns); }
        public override void WriteEndAttribute() { writer.WriteEndAttribute(); }
        public override void WriteCData(string text) { writer.WriteCData(text); }
        public override void WriteComment(string text) { writer.WriteComment(text); }
        public override void WriteProcessingInstruction(string name, string text) { writer.WriteProcessingInstruction(name, text); }
        public override void WriteEntityRef(string name) { writer.WriteEntityRef(name); }
        public override void WriteCharEntity(char ch) { writer.WriteCharEntity(ch); }
        public override void WriteWhitespace(string ws) { writer.WriteWhitespace(ws); }
        public override void WriteString(string text) { writer.WriteString(text); }
        public override void WriteSurrogateCharEntity(char lowChar, char highChar) { writer.WriteSurrogateCharEntity(lowChar, highChar); }
        public override void WriteChars(char[] buffer, int index, int count) { writer.WriteChars(buffer, index, count); }
        public override void WriteRaw(char[] buffer, int index, int count) { writer.WriteRaw(buffer, index, count); }
        public override void WriteRaw(string data) { writer.WriteRaw(data); }
        public override void WriteBase64(byte[] buffer, int index, int count) { writer.WriteBase64(buffer, index, count); }
    }

    /// <summary>The request stream of a transport that is not HTTP: the envelope, processed by the output filters, as plain SOAP.</summary>
    internal sealed class AsmxCallbackStream : MemoryStream
    {
        public AsmxCallbackStream(WebServicesClientProtocol protocol, SoapEnvelope envelope)
        {
            if (protocol == null) throw new ArgumentNullException("protocol");
            if (envelope == null) throw new ArgumentNullException("envelope");
            ((ISoapFormatter)new SoapPlainFormatter()).Serialize(envelope, this);
            Position = 0;
        }
    }
}
