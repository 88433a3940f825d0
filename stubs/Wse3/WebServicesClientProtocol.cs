// Stands in for WSE 3.0 (Microsoft.Web.Services3): the client proxy base. It is System.Web.Services' SoapHttpClientProtocol whose
// requests and responses pass, as SoapEnvelopes, through the output and input filters of the policy set with SetPolicy.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private Pipeline pipeline = new Pipeline(null, null);
        private SoapContext requestSoapContext = new SoapEnvelope().Context;
        private SoapContext responseSoapContext;
        private WebRequest webRequest;
        private Stream requestStream;

        public Pipeline Pipeline { get { return pipeline; } set { if (value == null) throw new ArgumentNullException("value"); pipeline = value; } }
        public SoapContext RequestSoapContext { get { return requestSoapContext; } }
        public SoapContext ResponseSoapContext { get { return responseSoapContext; } }
        /// <summary>Whether requests are sent as MTOM (XOP) packages.</summary>
        public bool RequireMtom { get; set; }
        /// <summary>The operation state the response is read with.</summary>
        internal void SetOperationState(StateManager state) { requestSoapContext.OperationState = state; }
        /// <summary>The request stream kept for a transport that is not HTTP.</summary>
        internal Stream GetRequestStream() { return requestStream; }
        internal void SetRequestStream(Stream value) { requestStream = value; }

        public void SetPolicy(Policy policy)
        {
            if (policy == null) throw new ArgumentNullException("policy");
            Pipeline = policy.CreateClientPipeline(new PipelineCreationContext(GetType()));
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            return webRequest = base.GetWebRequest(uri);
        }

        /// <summary>The serializer writes into a buffer; when it flushes the whole envelope, the output filters run over it and the result goes out.</summary>
        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            Encoding encoding = RequestEncoding ?? new UTF8Encoding(false);
            return new XmlTextWriter(new StreamWriter(new OutputStream(this, message, encoding), encoding, Math.Max(bufferSize, 512)));
        }

        /// <summary>Reads the response into a SoapEnvelope, runs the input filters over it, and hands the result to the deserializer.</summary>
        protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
        {
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.Load(message.Stream);
            envelope.Context.Addressing.Load(envelope);
            envelope.Context.IsRequest = false;
            envelope.Context.OperationState = requestSoapContext.OperationState;
            envelope.Context.SessionState = requestSoapContext.SessionState;
            responseSoapContext = envelope.Context;
            try { pipeline.ProcessInputMessage(envelope); }
            catch (Exception e) when (!(e is ResponseProcessingException))
            {
                throw new ResponseProcessingException("WSE910: An error happened during the processing of a response message, and you can find the error in the inner exception. You may also be able to find the response message in the Response property.", e, envelope);
            }
            MemoryStream m = new MemoryStream();
            envelope.Save(m);
            m.Position = 0;
            XmlTextReader reader = new XmlTextReader(m);
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.Normalization = true;
            reader.XmlResolver = null;
            return reader;
        }

        /// <summary>Runs the output filters over the serialized request, with the method's SOAP action as wsa:Action and the state set
        /// on RequestSoapContext before the call, and writes it out.</summary>
        private void Send(SoapClientMessage message, byte[] body, Encoding encoding)
        {
            SoapEnvelope request = new SoapEnvelope();
            request.Load(new MemoryStream(body));
            SoapContext context = request.Context;
            context.MessageState = requestSoapContext.MessageState;
            context.OperationState = requestSoapContext.OperationState;
            context.SessionState = requestSoapContext.SessionState;
            context.Addressing.Action = new Addressing.Action(message.Action ?? string.Empty);
            context.Addressing.To = new Uri(message.Url);
            context.Addressing.SetMessageID(new MessageID());
            context.WebRequest = webRequest;
            requestSoapContext = context;
            pipeline.ProcessOutputMessage(request);
            using (XmlWriter w = XmlWriter.Create(message.Stream, new XmlWriterSettings { Encoding = encoding, CloseOutput = false })) request.Save(w);
        }

        private sealed class OutputStream : MemoryStream
        {
            private readonly WebServicesClientProtocol owner;
            private readonly SoapClientMessage message;
            private readonly Encoding encoding;
            private bool sent;

            public OutputStream(WebServicesClientProtocol owner, SoapClientMessage message, Encoding encoding) { this.owner = owner; this.message = message; this.encoding = encoding; }

            public override void Flush()
            {
                if (sent || Length == 0) return;
                try { new XmlDocument().Load(new MemoryStream(GetBuffer(), 0, (int)Length)); }
                catch (XmlException) { return; }
                sent = true;
                owner.Send(message, ToArray(), encoding);
            }
        }
    }
}
