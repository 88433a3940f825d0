/*
 * Holds SOAP plumbing built on WSE 3.0 and System.Web.Services. The pieces are a filter that
 * rewrites two amount elements of a telegram request to two decimals, a holder for a security
 * element, and a writer that streams MIME multipart parts separated by a boundary. There is also a
 * server-side invoker that reads a request envelope, calls the target method and writes its result
 * or a fault, plus a mutual-certificate assertion whose client filters can be turned off.
 * MimePartWriter expects a fixed order: headers for a part, then BeginPart, then writing and
 * closing the returned stream, repeated for each part, then Finish. ServerMethodInvoker.Invoke
 * reads headers and body, pushes headers into the target, invokes it, then fills the envelope
 * behind ResponseSoapContext.Current.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

/// <summary>
/// Provides a SOAP message filter that writes selected amounts with two decimals in the invariant culture.
/// </summary>
internal sealed class InvariantDecimalFilter : Microsoft.Web.Services3.SoapFilter
{
    /// <summary>
    /// Applies both corrections to the same envelope and always returns Continue, so the message
    /// goes on whether or not either element was found; a value Decimal.Parse rejects throws out of
    /// the filter instead.
    /// </summary>
    public override Microsoft.Web.Services3.SoapFilterResult ProcessMessage(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        // The manager uses the envelope's own name table, and SOAP-ENV is bound to the namespace
        // of the envelope's current SOAP version, so the paths match that version's Envelope and
        // Body.
        XmlNamespaceManager namespaceManager = new XmlNamespaceManager(envelope.NameTable);
        namespaceManager.AddNamespace("ns251", "urn:TellerXmlTax250");
        namespaceManager.AddNamespace("SOAP-ENV", envelope.CurrentSoap.NamespaceURI);
        
        // SelectSingleNode rewrites only the first revenueImponibles value in document order;
        // further lump sums keep their text.
        CorrectDecimalOutput(@"/SOAP-ENV:Envelope/SOAP-ENV:Body/ns251:processTelegramRequest/
        ns251:correctionRequests/
        ns251:correctionRequest/ns251:correctionData/ns251:vatRates/
        ns251:vatRateRevenues/ns251:vatRateRevenue/
        ns251:revenueLumpSums/ns251:revenueLumpSum/ns251:revenueImponibles/ns251:value", envelope, namespaceManager);
       
        // Same walk ending at valueAdded, with the same first-match limit.
        CorrectDecimalOutput(@"/SOAP-ENV:Envelope/SOAP-ENV:Body/ns251:processTelegramRequest/
        ns251:correctionRequests/
        ns251:correctionRequest/ns251:correctionData/ns251:vatRates/
        ns251:vatRateRevenues/ns251:vatRateRevenue/
        ns251:revenueLumpSums/ns251:revenueLumpSum/ns251:valueAdded/ns251:value", envelope, namespaceManager);
    
        return Microsoft.Web.Services3.SoapFilterResult.Continue;
    }

    /// <summary>
    /// Parses the node text as a decimal and writes it back with exactly two fraction digits, e.g.
    /// "12.5" becomes "12.50" and "3.456" becomes "3.46"; when the path matches nothing the
    /// envelope is left as is.
    /// </summary>
    private static void CorrectDecimalOutput(String path, XmlNode node, XmlNamespaceManager namespaceManager)
    {
        XmlNode amountNode = node.SelectSingleNode(path, namespaceManager);
        if (amountNode != null)
        {
            // Parsing and formatting both use the invariant culture, so the decimal separator
            // stays a dot whatever the thread culture is.
            amountNode.InnerText = String.Format(CultureInfo.InvariantCulture, "{0:0.00}",
                Decimal.Parse(amountNode.InnerText, CultureInfo.InvariantCulture));
        }
    }
}
/// <summary>
/// Wraps a WSE Security element; the constructor rejects null, so GetSecurity returns the same
/// non-null reference it was given.
/// </summary>
internal sealed class SecurityHolder
{
    private Microsoft.Web.Services3.Security.Security securityElement;
    public SecurityHolder(Microsoft.Web.Services3.Security.Security securityElement)
    {
        if (securityElement == null)
            throw new ArgumentNullException("securityElement");
        this.securityElement = securityElement;
    }
    public Microsoft.Web.Services3.Security.Security GetSecurity()
    {
        return securityElement;
    }
}
/// <summary>
/// Writes a MIME multipart body to a stream: header bytes collect in headerWriter and reach the
/// base stream only when a part's content begins or the body is finished, while contentRequested
/// blocks header writes while a part's content stream is open.
/// </summary>
internal sealed class MimePartWriter
{
    private static int endBoundaryFillup = 78;
    private static byte[] boundaryPrefix = { (byte)'-', (byte)'-' };
    private static byte[] crLfChars = { (byte)'\r', (byte)'\n' };

    private ByteBuffer headerWriter = new ByteBuffer();
    private byte[] boundary;
    private Stream contentStream;
    private bool contentRequested;
    private int chunkSize;
    private EventHandler closeHandler;
    private Stream baseStream;
    /// <summary>
    /// Starts true so the first part gets a boundary line; cleared once a boundary is buffered and
    /// set again when that part's content stream closes.
    /// </summary>
    private bool needsBoundary = true;
    /// <summary>
    /// When not null, written once before the first boundary and then cleared.
    /// </summary>
    private string rootContentType;

    public MimePartWriter(Stream stream, string boundary, string rootContentType, int chunkSize)
    {
        if (stream == null)
            throw new ArgumentNullException("stream");

        if (boundary == null)
            throw new ArgumentNullException("boundary");

        // Values below 40 are rejected; the boundary is converted to ASCII bytes once here, so
        // non-ASCII characters in it are not kept.
        if (chunkSize < 40)
            throw new ArgumentOutOfRangeException("chunkSize", chunkSize, MessageFormatter.GetMessage("chunkSize must be at least {0}."));

        this.baseStream = stream;
        this.chunkSize = chunkSize;
        // The same handler instance goes to every content stream, which lets OnContentClosed
        // compare the sender with the current stream.
        this.closeHandler = new EventHandler(OnContentClosed);
        this.boundary = System.Text.Encoding.ASCII.GetBytes(boundary);
        this.rootContentType = rootContentType;
    }

    /// <summary>
    /// Writes the closing boundary and closes the underlying stream.
    /// </summary>
    public void Finish()
    {
        // CRLF -- boundary -- CRLF
        this.headerWriter.Write(crLfChars);
        // The closing delimiter follows any headers still buffered and is flushed with them; the
        // base stream is then closed, so no part can follow, and contentRequested is not checked
        // first.
        this.headerWriter.Write(boundaryPrefix);
        this.headerWriter.Write(this.boundary);
        this.headerWriter.Write(boundaryPrefix);
        this.headerWriter.Write(crLfChars);

        FlushHeaders();

        this.baseStream.Close();
    }

    /// <summary>
    /// Ends the headers of the current part and returns a stream for its content.
    /// </summary>
    public Stream BeginPart()
    {
        // Only one part's content can be open at a time; OnContentClosed clears this flag when the
        // returned stream is closed.
        if (this.contentRequested)
            throw new InvalidOperationException(MessageFormatter.GetMessage("Content already requested"));

        this.contentRequested = true;
        // WriteStart still emits the root content type and boundary when no header was written for
        // this part, and the extra CRLF ends the header block with a blank line.
        WriteStart();
        this.headerWriter.Write(crLfChars);
        // Headers reach the base stream before the content stream is handed out, so content bytes
        // always follow them.
        FlushHeaders();
        // Content goes to the base stream through this wrapper, which holds the shared close
        // handler that resets the part state.
        CloseNotifyingStream bs = new CloseNotifyingStream(this.baseStream, this.closeHandler);
        this.contentStream = bs;
        return bs;
    }

    /// <summary>
    /// Like WriteHeaderLine, this fails from BeginPart until that part's content stream is closed.
    /// </summary>
    public void WriteHeader(HeaderEntry contentTypeHeader)
    {
        if (contentTypeHeader == null)
            throw new ArgumentNullException("contentTypeHeader");

        if (this.contentRequested)
            throw new InvalidOperationException(MessageFormatter.GetMessage("Content already requested"));

        WriteHeaderLine(contentTypeHeader.GetName(), contentTypeHeader.GetValue());
    }

    public void WriteHeaderLine(string name, string value)
    {
        if (name == null)
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891767373));

        if (value == null)
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891767318));

        if (this.contentRequested)
            throw new InvalidOperationException(MessageFormatter.GetMessage("Content already requested"));

        // The first header line of a part buffers the boundary before it; later lines find
        // needsBoundary false and add nothing. Each line is the name, a fixed separator string,
        // the value and CRLF, all written to the buffer, not the stream.
        WriteStart();
        this.headerWriter.WriteAscii(name);
        this.headerWriter.WriteAscii(StringDecryptor.ResolveString(1891771082));
        this.headerWriter.WriteAscii(value);
        this.headerWriter.Write(crLfChars);
    }

    /// <summary>
    /// Entries go through WriteHeaderLine in collection order, so a null name or value in one entry
    /// throws after the earlier lines are already buffered.
    /// </summary>
    public void WriteHeaders(NamedItemCollection headers)
    {
        if (headers == null)
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891771057));

        foreach (HeaderEntry header in headers)
        {
            WriteHeaderLine(header.GetName(), header.GetValue());
        }
    }

    /// <summary>
    /// Writes the whole buffer in one call and empties it; an empty buffer writes nothing.
    /// </summary>
    private void FlushHeaders()
    {
        if (this.headerWriter.GetCount() > 0)
        {
            this.baseStream.Write(this.headerWriter.GetBuffer(), 0, this.headerWriter.GetCount());
            this.headerWriter.Clear();
        }
    }

    /// <summary>
    /// The root content type is written without its own CRLF and then cleared; the boundary line
    /// after it starts with CRLF, which ends it. With boundary "b" the first call buffers the root
    /// text, then CRLF, "--b" and CRLF.
    /// </summary>
    private void WriteStart()
    {
        if (this.rootContentType != null)
        {
            this.headerWriter.WriteAscii(this.rootContentType);
            this.rootContentType = null;
        }

        if (this.needsBoundary)
        {
            this.headerWriter.Write(crLfChars);
            this.headerWriter.Write(boundaryPrefix);
            this.headerWriter.Write(this.boundary);
            this.headerWriter.Write(crLfChars);
            this.needsBoundary = false;
        }
    }

    /// <summary>
    /// A call from any stream other than the current content stream is ignored, so closing an older
    /// part's stream again does not reset a newer part; otherwise the stream is flushed and the
    /// writer is ready for the next part's headers and boundary.
    /// </summary>
    private void OnContentClosed(object sender, EventArgs args)
    {
        if (!Object.ReferenceEquals(this.contentStream, sender))
            return;

        this.contentStream.Flush();

        this.contentStream = null;
        this.needsBoundary = true;
        this.contentRequested = false;
    }
}
/// <summary>
/// Runs one SOAP server method on a target object, using the serializers and header mappings of its
/// SoapServerMethod for headers, parameters and return values.
/// </summary>
internal sealed class ServerMethodInvoker : Microsoft.Web.Services3.Messaging.SoapMethodInvoker
{
    private System.Web.Services.Protocols.SoapServerMethod method;
    private System.Web.Services.Protocols.SoapServerType serverType;
    private object target;

    /// <summary>
    /// The service must be a ServiceTypeProvider, because its server type supplies the namespace
    /// and default encoding used when writing headers and the encoded body.
    /// </summary>
    public ServerMethodInvoker(object target, ActorInfo service, System.Web.Services.Protocols.SoapServerMethod method)
    {
        if (target == null)
            throw new ArgumentNullException("target");

        if (service == null)
            throw new ArgumentNullException("service");

        if (!((object)service is ServiceTypeProvider))
            throw new ArgumentException(MessageFormatter.GetMessage("The service is of an invalid type."));

        this.method = method;
        this.serverType = ((ServiceTypeProvider)(object)service).GetServerType();
        this.target = target;
    }

    /// <summary>
    /// Returns value unchanged when trim is true; otherwise appends "Response" after a trailing
    /// "Request" and "Result" in all other cases, e.g. "GetRequest" becomes "GetRequestResponse"
    /// and "urn:t" becomes "urn:tResult".
    /// </summary>
    private static string TrimRight(string value, bool trim)
    {
        if (trim)
            return value;

        return value.EndsWith("Request", StringComparison.Ordinal) ? (value + "Response") : (value + "Result");
    }
    
    /// <summary>
    /// The flag works the other way here: false returns value as is, true appends
    /// "ResponseResponse" after a trailing "Request" and "ResultResult" otherwise, e.g. "A" becomes
    /// "AResultResult".
    /// </summary>
    private static string TrimLeft(string value, bool trim)
    {
        if (!trim)
            return value;
       
        return value.EndsWith("Request", StringComparison.Ordinal) ? (value + "ResponseResponse") : (value + "ResultResult");
    }
    
    /// <summary>
    /// Processes the request.
    /// </summary>
    /// <param name="envelope">The SOAP request envelope.</param>
    public override Microsoft.Web.Services3.SoapEnvelope Invoke(Microsoft.Web.Services3.SoapEnvelope envelope)
    {
        if (envelope == null)
            throw new ArgumentNullException("envelope");

        // The response context is cleared first, so a one-way method runs with no response
        // context.
        Microsoft.Web.Services3.RequestSoapContext.Current = envelope.Context;
        Microsoft.Web.Services3.ResponseSoapContext.Current = null;

        if (!this.method.OneWay)
        {
            // A new envelope of the request's SOAP version supplies the response context; session
            // and operation state are shared with the request, and the request actor is copied
            // only while the new context still has the default URI.
            Microsoft.Web.Services3.ResponseSoapContext.Current = new Microsoft.Web.Services3.SoapEnvelope(envelope.SoapVersion).Context;
            Microsoft.Web.Services3.ResponseSoapContext.Current.SessionState = envelope.Context.SessionState;
            Microsoft.Web.Services3.ResponseSoapContext.Current.OperationState = envelope.Context.OperationState;

            if (Microsoft.Web.Services3.ResponseSoapContext.Current.Actor == Microsoft.Web.Services3.SoapContext.CreateDefaultUri())
                Microsoft.Web.Services3.ResponseSoapContext.Current.SetActor(envelope.Context.Actor);

            // ws-adressing aware response headers
            Microsoft.Web.Services3.ResponseSoapContext.Current.Addressing.SetResponseHeaders(envelope.Context.Addressing);
        }

        // Headers and body are read before the try, so a bad header or body throws to the caller
        // rather than becoming a fault response.
        System.Web.Services.Protocols.SoapHeaderCollection inHeaders = EnvelopeReader(envelope, this.method);
        object[] arguments = BodyReader(envelope, this.method);

        // Incoming headers are assigned to the target's header members before the method runs.
        System.Web.Services.Protocols.SoapHeaderHandling.SetHeaderMembers(inHeaders, this.target, method.InHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.In, false);

        try
        {
            method.MethodInfo.GetCustomAttribute(typeof(System.Web.Services.WebMethodAttribute));
            // The call's output values come back as an array; for one-way methods it is dropped
            // and null is returned at the end.
            object[] returnValue = Invoke(this.target, this.method.MethodInfo, arguments);
            
            if (!this.method.OneWay)
            {
                // The response is the envelope behind the context created above;
                // EnsureHeadersUnderstood runs inside the try, so a mustUnderstand header left
                // unprocessed turns into a fault response.
                Microsoft.Web.Services3.SoapEnvelope copy = Microsoft.Web.Services3.ResponseSoapContext.Current.Envelope;
                
                System.Web.Services.Protocols.SoapHeaderHandling.EnsureHeadersUnderstood(inHeaders);
                EnvelopeWriter(copy, this.target, this.method);
                BodyWriter(copy, returnValue, this.method);
                return copy;
            }
        }
        catch (Exception e)
        {
            // These three are rethrown; any other exception becomes a fault for two-way methods
            // and is swallowed for one-way ones, which then return null.
            if (e is System.Threading.ThreadAbortException || e is StackOverflowException || e is OutOfMemoryException)
                throw;

            if (!this.method.OneWay)
            {
                Microsoft.Web.Services3.SoapEnvelope copy = Microsoft.Web.Services3.ResponseSoapContext.Current.Envelope;
                Fault(copy, this.target, e, method);
                return copy;
            }
        }

        return null;
    }

    /// <summary>
    /// A TargetInvocationException is unwrapped one level so the fault reports the method's own
    /// exception. Header members for the fault direction are written first, then fault XML built by
    /// the current SOAP version with the response actor is appended to a new body.
    /// </summary>
    private void Fault(Microsoft.Web.Services3.SoapEnvelope response, object o, Exception e, System.Web.Services.Protocols.SoapServerMethod sm)
    {
        if (e is System.Reflection.TargetInvocationException)
            e = e.InnerException;

        bool rpc = sm.BindingUse == System.Web.Services.Description.SoapBindingUse.Encoded;
        System.Web.Services.Protocols.SoapHeaderCollection outHeaders = new System.Web.Services.Protocols.SoapHeaderCollection();

        System.Web.Services.Protocols.SoapHeaderHandling.GetHeaderMembers(outHeaders, o, sm.OutHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.Fault, false);

        if (outHeaders.Count != 0)
        {
            System.Xml.XmlWriter writer = response.GetHeaderWriter();
            System.Web.Services.Protocols.SoapHeaderHandling.WriteHeaders(writer, sm.OutHeaderSerializer,
                outHeaders, sm.OutHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.Fault,
                rpc, this.serverType.ServiceNamespace, this.serverType.ServiceDefaultIsEncoded, response.CurrentSoap.NamespaceURI);

            writer.Close();
        }
        
        response.CreateBody().AppendChild(response.CurrentSoap.GetFaultXml(response, e,
            Microsoft.Web.Services3.ResponseSoapContext.Current.Actor.ToString()));
    }

    /// <summary>
    /// Async-pattern methods are begun and ended at once, so this call blocks until the work
    /// completes; either way the result is the method's output values.
    /// </summary>
    private object[] Invoke(object target, System.Web.Services.Protocols.LogicalMethodInfo method, object[] parameters)
    {
        if (!method.IsAsync)
            return method.Invoke(target, parameters);

        IAsyncResult asyncState = method.BeginInvoke(target, parameters, null, null);
        return method.EndInvoke(target, asyncState);
    }

    private object[] InvokeSync(object target, System.Web.Services.Protocols.LogicalMethodInfo method, object[] parameters)
    {
        return method.Invoke(target, parameters);
    }

    /// <summary>
    /// Gets whether the method is one-way or not.
    /// </summary>
    public override bool OneWay
    {
        get { return this.method.OneWay; }
    }

    /// <summary>
    /// Reads SOAP headers from the SOAP request envelope.
    /// </summary>
    /// <param name="envelope">The envelope to read from.</param>
    /// <param name="method">The method to apply.</param>
    /// <returns>The collection of SOAP header objects read from the request envelope.</returns>
    private System.Web.Services.Protocols.SoapHeaderCollection EnvelopeReader(Microsoft.Web.Services3.SoapEnvelope envelope, System.Web.Services.Protocols.SoapServerMethod method)
    {
        // With no header reader the returned collection is empty.
        System.Xml.XmlReader reader = envelope.GetHeaderReader();
        System.Web.Services.Protocols.SoapHeaderCollection inHeaders = new System.Web.Services.Protocols.SoapHeaderCollection();

        if (reader != null)
        {
            // mustUnderstand checking is requested only when the method claims WS-I Basic Profile
            // 1.1 and the request is not SOAP 1.2; the encoding style is passed only for encoded
            // binding use.
            bool checkMustUnderstand = (method.WsiClaims & System.Web.Services.WsiProfiles.BasicProfile1_1) != 0 && envelope.SoapVersion != System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            string error = new System.Web.Services.Protocols.SoapHeaderHandling().ReadHeaders(reader, method.InHeaderSerializer, inHeaders, method.InHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.In, envelope.CurrentSoap.NamespaceURI,
                (method.BindingUse == System.Web.Services.Description.SoapBindingUse.Encoded ? envelope.CurrentSoap.EncodingStyle : null), checkMustUnderstand);

            reader.Close();

            // A non-null result names the location of the bad header and is reported as a Client
            // fault code in the request's SOAP namespace.
            if (error != null)
            {
                throw new Microsoft.Web.Services3.WseSoapHeaderException(MessageFormatter.Format("The header at the following location is invalid: '{0}'.", new object[] { error }), new System.Xml.XmlQualifiedName("Client", envelope.CurrentSoap.NamespaceURI));
            }
        }

        return inHeaders;
    }

    /// <summary>
    /// Reads arguments from the SOAP request envelope.
    /// </summary>
    /// <param name="envelope">The envelope to read from.</param>
    /// <param name="serverMethod">The method to apply.</param>
    /// <returns>The array of objects generated from the deserialization of the request.</returns>
    private object[] BodyReader(Microsoft.Web.Services3.SoapEnvelope envelope, System.Web.Services.Protocols.SoapServerMethod serverMethod)
    {
        // Returns null when the envelope has no body reader and an empty array when the body
        // element is empty.
        System.Xml.XmlReader reader = envelope.GetBodyReader();
        object[] args = null;

        if (reader != null)
        {
            if (reader.IsEmptyElement)
            {
                args = new Object[0];
            }
            else
            {
                // Steps past the body element's start tag to its first content node, where the
                // parameter serializer starts reading.
                reader.ReadStartElement(reader.LocalName, reader.NamespaceURI);
                reader.MoveToContent();

                args = (object[])serverMethod.ParameterSerializer.Deserialize(reader, serverMethod.BindingUse == System.Web.Services.Description.SoapBindingUse.Encoded ? envelope.CurrentSoap.EncodingStyle : null);
            }

            reader.Close();
        }

        return args;
    }
    /// <summary>
    /// Writes the outgoing SOAP headers of the target to the response envelope.
    /// </summary>
    private void EnvelopeWriter(Microsoft.Web.Services3.SoapEnvelope response, object target, System.Web.Services.Protocols.SoapServerMethod sm)
    {
        // Collects the target's Out-direction header members and writes them with the Out and
        // Fault flags combined; with none set, no header writer is opened.
        bool rpc = sm.BindingUse == System.Web.Services.Description.SoapBindingUse.Encoded;

        System.Web.Services.Protocols.SoapHeaderCollection outHeaders = new System.Web.Services.Protocols.SoapHeaderCollection();
        
        System.Web.Services.Protocols.SoapHeaderHandling.GetHeaderMembers(outHeaders, target, sm.OutHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.Out, false);

        if (outHeaders.Count != 0)
        {
            System.Xml.XmlWriter writer = response.GetHeaderWriter();
            System.Web.Services.Protocols.SoapHeaderHandling.WriteHeaders(writer, sm.OutHeaderSerializer, outHeaders, sm.OutHeaderMappings, System.Web.Services.Protocols.SoapHeaderDirection.Out | System.Web.Services.Protocols.SoapHeaderDirection.Fault, rpc, this.serverType.ServiceNamespace, this.serverType.ServiceDefaultIsEncoded, response.CurrentSoap.NamespaceURI);
            
            writer.Close();
        }
    }

    private void BodyWriter(Microsoft.Web.Services3.SoapEnvelope response, object[] returnValue, System.Web.Services.Protocols.SoapServerMethod sm)
    {
        // Under Bare parameter style, a null or empty result writes nothing and the response body
        // stays empty.
        if (sm.ParameterStyle == System.Web.Services.Protocols.SoapParameterStyle.Bare)
        {
            if (returnValue == null || returnValue.Length == 0)
            {
                return;
            }
        }

        bool encoded = sm.BindingUse == System.Web.Services.Description.SoapBindingUse.Encoded;
        // encoded follows binding use, while rpc is true only for RPC methods answered in SOAP
        // 1.2.
        bool rpc = sm.Rpc && response.SoapVersion == System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

        System.Xml.XmlWriter writer = response.GetBodyWriter();

        if (encoded)
        {
            response.Body.SetAttribute("encodingStyle", response.CurrentSoap.EncodingStyle);
            response.Body.SetAttribute("Namespace", this.serverType.ServiceNamespace);
            // The value comes from TrimRight: with ServiceDefaultIsEncoded true the namespace is
            // used unchanged, with false "urn:t" gives "urn:tResult".
            response.Body.SetAttribute("Use", TrimRight(this.serverType.ServiceNamespace, this.serverType.ServiceDefaultIsEncoded));
            // SOAP 1.1 responses also get a prefixed encodingStyle attribute in the SOAP 1.1
            // namespace.
            if (response.SoapVersion != System.Web.Services.Protocols.SoapProtocolVersion.Soap12)
            {
                System.Xml.XmlAttribute xmlAttribute = response.CreateAttribute(Microsoft.Web.Services3.SoapHelper.Soap11.Prefix, "encodingStyle", Microsoft.Web.Services3.SoapHelper.Soap11.NamespaceURI);
                xmlAttribute.InnerText = Microsoft.Web.Services3.SoapHelper.Soap11.EncodingStyle;
                response.Body.Attributes.Append(xmlAttribute);
            }
        }

        if (rpc)
        {
            response.Body.SetAttribute("Resolve", Microsoft.Web.Services3.SoapHelper.Soap12.RpcNamespaceURI);
        }

        // The return serializer writes the values through the body writer, passing the encoding
        // style only for encoded use.
        sm.ReturnSerializer.Serialize(writer, returnValue, null, encoded ? response.CurrentSoap.EncodingStyle : null);

        writer.Close();
    }
}
/// <summary>
/// A mutual-certificate assertion whose client output and input filters come from the base class
/// only when includeProfiling is true; with false both client methods return null, and the
/// service-side methods are inherited unchanged.
/// </summary>
internal sealed class MutualCertificateAssertionPolicy : Microsoft.Web.Services3.Design.MutualCertificate10Assertion
{
    private readonly bool includeProfiling;
    
    public MutualCertificateAssertionPolicy(bool includeProfiling)
    {
        this.includeProfiling = includeProfiling;
    }

    public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
    {
        if (includeProfiling)
            return base.CreateClientOutputFilter(context);
        return null;
    }

    public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
    {
        if (includeProfiling)
            return base.CreateClientInputFilter(context);
        return null;
    }

}
