/*
 * Captures the XML of an outgoing ASMX client request in a WSE SoapEnvelope, then runs it through
 * the client's output pipeline and writes it out. The constructor copies the client's request
 * context with its own operation state, sets the encoding, addressing action and content type, and
 * points the base writer at the envelope's document writer. FinishRequest closes that writer and
 * processes the envelope. On success it copies state back to the client and writes the envelope as
 * MTOM, as plain SOAP or through a callback stream; otherwise it discards the client's request
 * stream.
 */
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Messaging;

internal sealed class SoapRequestWriter : XmlWriterStream
{
	private Stream _target;
	private SoapEnvelope _envelope;
	private Pipeline _pipeline;
	private WebServicesClientProtocol _protocol;

	public SoapRequestWriter(SoapClientMessage clientMessage) : base(null, true, true)
	{
		// The client must be a WebServicesClientProtocol; for any other client webClient is null
		// and the following lines throw NullReferenceException.
		var webClient = clientMessage.Client as WebServicesClientProtocol;

		_target = clientMessage.Stream;
		_pipeline = webClient.Pipeline;
		_protocol = webClient;

		var requestContext = new SoapContext();
		// The envelope works on a copy of the client's request context; FinishRequest later copies
		// the operation and session state back.
		webClient.RequestSoapContext.CopyTo(requestContext);
		if (requestContext.OperationState == null)
		{
			requestContext.OperationState = new StateManager();
		}
		else
		{
			// Each request gets its own StateManager, built from the client's existing one when
			// there is one.
			requestContext.OperationState = new StateManager(requestContext.OperationState);
		}

		_envelope = new SoapEnvelope(webClient.SoapVersion, requestContext, true);
		if (webClient.RequestEncoding != null)
		{
			_envelope.Encoding = webClient.RequestEncoding;
		}

		var header = _envelope.Context.Addressing;
		var action = SoapHelper.GetAction(clientMessage);
		if (action != null)
		{
			header.Action = action;
		}

		_envelope.Context.SetContentType(clientMessage.ContentType);

		SetWriter(_envelope.GetDocumentWriter());
	}

	protected override void FinishRequest()
	{
		var documentWriter = GetWriter();
		// The document is closed so the envelope is complete before the pipeline processes it.
		documentWriter.Close();

		_envelope.SetCreateFault(false);
		var result = _pipeline.ProcessOutputMessage(_envelope);
		if (result)
		{
			_protocol.SetOperationState(_envelope.Context.OperationState);
			_protocol.RequestSoapContext.SessionState = _envelope.Context.SessionState;

			// HTTP requests are serialized into the target stream now; other web requests get an
			// AsmxCallbackStream holding the protocol and envelope as their request stream.
			if (_envelope.Context.WebRequest is System.Net.HttpWebRequest)
			{
				ISoapFormatter formatter = null;
				if (_protocol.RequireMtom)
				{
					var context = _envelope.Context;
					// For MTOM, the boundary and root content ID (index 0) are built into the
					// multipart content type, which is set on the web request before the XOP
					// package is written.
					var boundary = ContentIdHelper.GenerateMimeBoundary();
					var rootcid = ContentIdHelper.GenerateContentID(0);
					var type = ContentTypeHelper.BuildContentType(SoapHelper.GetContentType(_envelope.SoapVersion), _envelope.Encoding);
					var contentType = ContentIdHelper.CreateMtomContentType(boundary, rootcid, type);
					context.WebRequest.ContentType = contentType;
					_envelope.SaveToXopPackage(_target, type, boundary, rootcid);
				}
				else
				{
					formatter = new Microsoft.Web.Services3.Messaging.SoapPlainFormatter();
					formatter.Serialize(_envelope, _target);
				}
			}
			else
			{
				_protocol.SetRequestStream(new AsmxCallbackStream(_protocol, _envelope));
			}
		}
		else
		{
			// When the pipeline rejects the envelope, any request stream the protocol holds is
			// disposed and cleared.
			if (_protocol.GetRequestStream() != null)
			{
				_protocol.GetRequestStream().Dispose();
				_protocol.SetRequestStream(null);
			}
		}
	}
}
