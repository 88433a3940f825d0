// Stands in for WSE 3.0 (Microsoft.Web.Services3): the client proxy base. It is System.Web.Services' SoapHttpClientProtocol whose
// requests and responses pass, as SoapEnvelopes, through the output and input filters of the policy set with SetPolicy.
using System;
using System.IO;
using System.Net;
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

        /// <summary>The request, kept with the address on RequestSoapContext, which each request's context is copied from.</summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            requestSoapContext.WebRequest = request;
            requestSoapContext.Addressing.To = uri;
            return request;
        }

        /// <summary>The serializer writes into a SoapEnvelope; when it is done, the output filters run over it and the result goes out.
        /// When they fail, the request is aborted: a request written but never answered would keep its connection.</summary>
        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            WebRequest request = requestSoapContext.WebRequest;
            return new SoapRequestWriter(message) { Failed = request.Abort };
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
    }
}
