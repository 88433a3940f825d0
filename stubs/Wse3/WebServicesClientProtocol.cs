// Stands in for WSE 3.0 (Microsoft.Web.Services3): the client proxy base. It is System.Web.Services' SoapHttpClientProtocol whose
// requests and responses pass, as SoapEnvelopes, through the output and input filters of the policy set with SetPolicy.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private Pipeline pipeline = new Pipeline(null, null);
        private SoapContext requestSoapContext = new SoapEnvelope().Context;
        private SoapContext responseSoapContext;

        public Pipeline Pipeline { get { return pipeline; } set { if (value == null) throw new ArgumentNullException("value"); pipeline = value; } }
        public SoapContext RequestSoapContext { get { return requestSoapContext; } }
        public SoapContext ResponseSoapContext { get { return responseSoapContext; } }

        public void SetPolicy(Policy policy)
        {
            if (policy == null) throw new ArgumentNullException("policy");
            Pipeline = policy.CreateClientPipeline(new PipelineCreationContext(GetType()));
        }

        private WebRequest currentRequest;

        /// <summary>The proxy's own HttpWebRequest; the filters work on the message written to it and read from its response.</summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            currentRequest = base.GetWebRequest(uri);
            return currentRequest;
        }

        /// <summary>The proxy writes the request into a buffer; when it has flushed the whole envelope, the output filters run and the result goes to the request stream.</summary>
        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            return XmlWriter.Create(new OutputBuffer(this, message), new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
        }

        private void Send(SoapClientMessage message, byte[] body)
        {
            SoapEnvelope request = new SoapEnvelope();
            request.Load(new MemoryStream(body));
            SoapContext context = request.Context;
            if (!string.IsNullOrEmpty(message.Action)) context.Addressing.Action = new Addressing.Action(message.Action.Trim('"'));
            context.Addressing.To = new Uri(message.Url);
            context.Addressing.SetMessageID(new MessageID());
            context.WebRequest = currentRequest;
            requestSoapContext = context;
            pipeline.ProcessOutputMessage(request);
            using (XmlWriter w = XmlWriter.Create(message.Stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false })) request.Save(w);
            message.Stream.Flush();
        }

        /// <summary>The response passes the input filters before the proxy reads it.</summary>
        protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
        {
            MemoryStream m = new MemoryStream();
            message.Stream.CopyTo(m);
            byte[] data = m.ToArray();
            if (data.Length > 0 && (message.ContentType ?? string.Empty).IndexOf("xml", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                SoapEnvelope envelope = new SoapEnvelope();
                envelope.Load(new MemoryStream(data));
                envelope.Context.Addressing.Load(envelope);
                envelope.Context.IsRequest = false;
                responseSoapContext = envelope.Context;
                pipeline.ProcessInputMessage(envelope);
                m = new MemoryStream();
                envelope.Save(m);
                data = m.ToArray();
            }
            return new XmlTextReader(new MemoryStream(data)) { DtdProcessing = DtdProcessing.Prohibit, Normalization = true, XmlResolver = null };
        }

        private sealed class OutputBuffer : MemoryStream
        {
            private readonly WebServicesClientProtocol owner;
            private readonly SoapClientMessage message;
            private bool sent;
            public OutputBuffer(WebServicesClientProtocol owner, SoapClientMessage message) { this.owner = owner; this.message = message; }
            /// <summary>Sends once the proxy has flushed the whole envelope (the body's serializer flushes before it is closed).</summary>
            public override void Flush()
            {
                if (sent || Length == 0 || !Complete()) return;
                sent = true;
                owner.Send(message, ToArray());
            }
            private bool Complete()
            {
                try { using (XmlReader r = XmlReader.Create(new MemoryStream(ToArray()))) while (r.Read()) { } return true; }
                catch (XmlException) { return false; }
            }
        }
    }
}
