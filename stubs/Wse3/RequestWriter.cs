// Stands in for WSE 3.0 (Microsoft.Web.Services3): the XmlWriter base of its request writer, a TrackingXmlWriter that finishes the
// request once the serializer has written the whole document; and the request stream that carries an envelope to a transport that
// is not HTTP.
using System;
using System.IO;
using System.Xml;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3
{
    internal abstract class XmlWriterStream : TrackingXmlWriter
    {
        protected XmlWriterStream(XmlWriter writer, bool skipDocument, bool closeOnFlush) : base(writer, skipDocument, closeOnFlush)
        {
            AddClosedHandler(delegate { try { FinishRequest(); } catch { if (Failed != null) Failed(); throw; } });
        }

        /// <summary>Runs when finishing the request fails: the protocol aborts the request, so that its connection is given back.</summary>
        internal Action Failed;

        protected XmlWriter GetWriter() { return GetInnerWriter(); }
        protected void SetWriter(XmlWriter value) { if (value == null) throw new ArgumentNullException("value"); SetInnerWriter(value); }
        /// <summary>Runs once, when the whole document is written and flushed, or when the writer is closed.</summary>
        protected abstract void FinishRequest();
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
