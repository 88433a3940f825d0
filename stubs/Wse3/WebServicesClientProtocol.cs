// Stands in for WSE 3.0 (Microsoft.Web.Services3): the client proxy base. It is System.Web.Services' SoapHttpClientProtocol whose
// requests and responses pass, as SoapEnvelopes, through the output and input filters of the policy set with SetPolicy.
using System;
using System.IO;
using System.Net;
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

        protected override WebRequest GetWebRequest(Uri uri)
        {
            return new FilteredWebRequest(this, base.GetWebRequest(uri));
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            return ((FilteredWebRequest)request).Send(r => base.GetWebResponse(r));
        }

        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            return ((FilteredWebRequest)request).Send(r => base.GetWebResponse(r));
        }

        /// <summary>Runs the output filters over the request, sends it, and runs the input filters over the response.</summary>
        private WebResponse Exchange(WebRequest inner, byte[] body, Func<WebRequest, WebResponse> send)
        {
            SoapEnvelope request = new SoapEnvelope();
            request.Load(new MemoryStream(body));
            SoapContext context = request.Context;
            string action = inner.Headers["SOAPAction"];
            if (!string.IsNullOrEmpty(action)) context.Addressing.Action = new Addressing.Action(action.Trim('"'));
            context.Addressing.To = inner.RequestUri;
            context.Addressing.SetMessageID(new MessageID());
            context.WebRequest = inner;
            requestSoapContext = context;
            pipeline.ProcessOutputMessage(request);

            MemoryStream sent = new MemoryStream();
            using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(sent, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) })) request.Save(w);
            inner.ContentLength = sent.Length;
            using (Stream s = inner.GetRequestStream()) sent.WriteTo(s);

            WebResponse response;
            try { response = send(inner); }
            catch (WebException e)
            {
                if (e.Response == null) throw;
                throw new WebException(e.Message, e, e.Status, Receive(e.Response));
            }
            return Receive(response);
        }

        private WebResponse Receive(WebResponse response)
        {
            byte[] data;
            using (Stream s = response.GetResponseStream()) { MemoryStream m = new MemoryStream(); s.CopyTo(m); data = m.ToArray(); }
            string type = response.ContentType ?? string.Empty;
            if (data.Length > 0 && (type.IndexOf("xml", StringComparison.OrdinalIgnoreCase) >= 0))
            {
                SoapEnvelope envelope = new SoapEnvelope();
                envelope.Load(new MemoryStream(data));
                envelope.Context.Addressing.Load(envelope);
                envelope.Context.IsRequest = false;
                responseSoapContext = envelope.Context;
                pipeline.ProcessInputMessage(envelope);
                MemoryStream m = new MemoryStream();
                envelope.Save(m);
                data = m.ToArray();
            }
            return new FilteredWebResponse(response, data);
        }

        private sealed class FilteredWebRequest : WebRequest
        {
            private readonly WebServicesClientProtocol owner;
            private readonly WebRequest inner;
            private MemoryStream body = new MemoryStream();

            public FilteredWebRequest(WebServicesClientProtocol owner, WebRequest inner) { this.owner = owner; this.inner = inner; }

            public WebResponse Send(Func<WebRequest, WebResponse> send) { return owner.Exchange(inner, body.ToArray(), send); }

            public override Stream GetRequestStream() { body = new MemoryStream(); return body; }
            public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
            {
                body = new MemoryStream();
                System.Threading.Tasks.Task<Stream> t = System.Threading.Tasks.Task.FromResult<Stream>(body);
                if (callback != null) callback(t);
                return t;
            }
            public override Stream EndGetRequestStream(IAsyncResult asyncResult) { return body; }
            public override WebResponse GetResponse() { return Send(r => r.GetResponse()); }
            public override Uri RequestUri { get { return inner.RequestUri; } }
            public override string Method { get { return inner.Method; } set { inner.Method = value; } }
            public override WebHeaderCollection Headers { get { return inner.Headers; } set { inner.Headers = value; } }
            public override string ContentType { get { return inner.ContentType; } set { inner.ContentType = value; } }
            public override long ContentLength { get { return inner.ContentLength; } set { } }
            public override ICredentials Credentials { get { return inner.Credentials; } set { inner.Credentials = value; } }
            public override bool UseDefaultCredentials { get { return inner.UseDefaultCredentials; } set { inner.UseDefaultCredentials = value; } }
            public override IWebProxy Proxy { get { return inner.Proxy; } set { inner.Proxy = value; } }
            public override int Timeout { get { return inner.Timeout; } set { inner.Timeout = value; } }
            public override bool PreAuthenticate { get { return inner.PreAuthenticate; } set { inner.PreAuthenticate = value; } }
            public override string ConnectionGroupName { get { return inner.ConnectionGroupName; } set { inner.ConnectionGroupName = value; } }
            public override void Abort() { inner.Abort(); }
        }

        private sealed class FilteredWebResponse : WebResponse
        {
            private readonly WebResponse inner;
            private readonly byte[] data;
            public FilteredWebResponse(WebResponse inner, byte[] data) { this.inner = inner; this.data = data; }
            public override Stream GetResponseStream() { return new MemoryStream(data, false); }
            public override long ContentLength { get { return data.Length; } set { } }
            public override string ContentType { get { return inner.ContentType; } set { } }
            public override Uri ResponseUri { get { return inner.ResponseUri; } }
            public override WebHeaderCollection Headers { get { return inner.Headers; } }
            public override void Close() { inner.Close(); }
        }
    }
}
