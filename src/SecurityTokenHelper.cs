using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Mime;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Cryptography;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.Utility;
using Microsoft.Web.Services3.Referral;

/// <summary>
/// This class performs the set of validation steps to check token state.
/// </summary>
internal sealed class SecurityTokenHelper {
    private SecurityTokenHelper() {}

    /// <summary>
    /// Every username token must be encrypted.
    /// A username token without encryption gets one that uses the request token.
    /// </summary>
    ///<param name="context">The context for a SOAP request</param>
    ///<param name="requestToken">The token used to encrypt username tokens</param>
    public static void AddMissingTokenEncryptions (SoapContext context, SecurityToken requestToken) {
        //  Check whether any token in the request needs to be encrypted.
        foreach (SecurityToken token in context.Security.Tokens) {
            if (!(token is UsernameToken)) {
                continue;
            }

            UsernameToken usernameToken = token as UsernameToken;
            string encryptedDataRef = "#" + usernameToken.Id;

            bool usernameTokenIsEncrypted = false;

            foreach (ISecurityElement el in context.Security.Elements) {
                if (el is EncryptedData) {
                    EncryptedData encData = el as EncryptedData;
                    if (encData.Reference == encryptedDataRef) {
                        usernameTokenIsEncrypted = true;
                        break;
                    }
                }
            }

            //  If the username token is not encrypted, encrypt it with the request token.
            if (!usernameTokenIsEncrypted) {
                if (requestToken == null) {
                    throw new TrustFault("RequestToken",
                            TrustFault.InvalidRequestCode,
                            new Exception(MessageFormatter.Format("IssueSignedRequestToken")));
                }

                if (requestToken is UsernameToken) {
                    throw new TrustFault("RequestToken",
                            TrustFault.InvalidRequestCode,
                            new Exception(MessageFormatter.Format("IssueEncryptedRequestToken")));
                }

                EncryptedData encryptedToken = new EncryptedData(requestToken, encryptedDataRef);
                encryptedToken.Type = "#EncryptedToken";
                context.Security.Elements.Add(encryptedToken);
            }
        }
    }

    /// <summary>
    /// Return a new issued token from the response.
    /// </summary>
    ///<param name="request">The request; used as the default source of entropy for the issued token.</param>
    ///<param name="response">The response contains the <code>IssuedToken</code>, its entropy and its proof of possession.</param>
    ///<returns>A new issued token.</returns>
    internal static IssuedToken ProcessIssuedTokenResponse (RequestSecurityToken request, RequestSecurityTokenResponse response) {
        if (request == null)
            throw new ArgumentNullException("request");

        if (response == null)
            throw new ArgumentNullException("response");

        IssuedToken token = response.RequestedSecurityToken.SecurityToken as IssuedToken;

        if (token == null) {
            throw new TrustFault("RequestToken",
                    TrustFault.RequestFailedCode,
                    new Exception("IssuedTokenRequired"));
        }

        if (response.Entropy != null) {
            SymmetricKeyAlgorithm algorithm = SecurityTokenManager.CreateTokenKeyAlgorithm("IssuedTokenKeyAlgorithm", typeof(SymmetricKeyAlgorithm)) as SymmetricKeyAlgorithm;

            int keyBytesLength = algorithm.KeySize >> 3;

            token.KeyBytes = new PSHA1(request.Entropy.KeyBytes, response.Entropy.KeyBytes).GetKeyBytes(0, keyBytesLength);
        } else if (response.RequestedProofToken == null && request.Entropy != null) {
            token.KeyBytes = request.Entropy.KeyBytes;
        }

        SecurityTokenManager.Cache(token);

        return token;
    }

    /// <summary>
    /// All username tokens must be encrypted.
    /// </summary>
    ///<param name="context">The message context</param>
    public static void RequireSignedUsernameTokens (SoapContext context) {
        //  Check whether any token in the response needs to be encrypted.
        foreach (SecurityToken token in context.Security.Tokens) {
            UsernameToken signedToken = token as UsernameToken;
            if (signedToken != null) {
                //  Check for the signedToken encrypted data reference.
                bool tokenIsEncrypted = false;

                foreach (ISecurityElement el in context.Security.Elements) {
                    if (el is EncryptedData) {
                        EncryptedData encData = el as EncryptedData;
                        XmlElement targetElement = encData.TargetElement;

                        //  Ignore non-wsse security elements.
                        if ((targetElement.LocalName != "UsernameToken") ||
                            (targetElement.NamespaceURI != Constants.wsseNS)) {
                            continue;
                        }

                        string encRef = targetElement.GetAttribute("Id", Constants.wsuNS);

                        if (encRef == signedToken.Id) {
                            tokenIsEncrypted = true;
                            break;
                        }
                    }
                }

                if (!tokenIsEncrypted) {
                    throw new TrustFault("RequestToken",
                            TrustFault.InvalidRequestCode,
                            new Exception(MessageFormatter.Format("IssueSignedRequestToken")));
                }
            }
        }
    }

    /// <summary>
    /// Message signatures are checked for required components.
    /// </summary>
    ///<param name="envelope">SOAP envelope</param>
    ///<param name="security">Security header</param>
    ///<param name="mSignature">Message Signature</param>
    ///<returns>TRUE if the signature passes validation</returns>
    public static bool BuildSignatureOptions (SoapEnvelope envelope, Security security, MessageSignature mSignature) {
        //  Minimum signing requirements
        SignatureOptions requiredSignatureOptions = SignatureOptions.IncludeSoapBody;

        //  Signed elements from WS-A contained in the message context
        AddressingHeaders headers = envelope.Context.Addressing;

        //  Timestamp required by default.
        if (security.Timestamp == null) {
            throw new TrustFault("RequestToken",
                    TrustFault.BadRequestCode,
                    new Exception("TimestampRequired"));
        }
        requiredSignatureOptions |= SignatureOptions.IncludeTimestamp;

        if (headers.Action != null && headers.Action.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeAction;
        }
        if (headers.To != null && headers.To.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeTo;
        }
        if (headers.FaultTo != null && headers.FaultTo.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeFaultTo;
        }
        if (headers.From != null && headers.From.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeFrom;
        }
        if (headers.MessageID != null && headers.MessageID.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeMessageId;
        }
        if (headers.RelatesTo != null && headers.RelatesTo.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeRelatesTo;
        }
        if (headers.ReplyTo != null && headers.ReplyTo.TargetElement != null) {
            requiredSignatureOptions |= SignatureOptions.IncludeReplyTo;
        }

        if ((mSignature.SignatureOptions & requiredSignatureOptions) != requiredSignatureOptions) {
            return false;
        }

        return true;
    }
}

/// <summary>
/// XmlTextWriter that drops the prefix of names without a namespace.
/// </summary>
internal sealed partial class NamespaceSafeXmlWriter : XmlTextWriter {
    /// <summary>
    /// Write a start of element, dropping the prefix when the namespace is empty.
    /// </summary>
    public override void WriteStartElement (string prefix, string localName, string ns) {
        if (ns == null) {
            base.WriteStartElement (prefix, localName, ns);
            return;
        }
        if (prefix == null) {
            base.WriteStartElement (prefix, localName, ns);
            return;
        }
        if (ns.Length == 0 && prefix.Length != 0) {
            prefix = string.Empty;
        }

        base.WriteStartElement (prefix, localName, ns);
    }

    /// <summary>
    /// Write a start of attribute, dropping the prefix when the namespace is empty.
    /// </summary>
    public override void WriteStartAttribute (string prefix, string localName, string ns) {
        if (ns == null) {
            base.WriteStartAttribute (prefix, localName, ns);
            return;
        }
        if (prefix == null) {
            base.WriteStartAttribute (prefix, localName, ns);
            return;
        }
        if (ns.Length == 0 && prefix.Length != 0) {
            prefix = string.Empty;
        }
        base.WriteStartAttribute (prefix, localName, ns);
    }
}

/// <summary>
/// This class provides version independent headers.
/// </summary>
internal sealed class AddressingHelper {
    private AddressingHelper() {}

    /// <summary>
    /// Gets the intended destination of the SOAP message. If the addressing header isn't present, use the HTTP request URL.
    ///</summary>
    ///<param name="context">the SOAP context of the request.</param>
    ///<param name="httpContext">the HTTP context of the request.</param>
    ///<return>the SOAP message destination.</return>
    internal static Uri GetRequestTo (SoapContext context, HttpContext httpContext) {
        if (context.Addressing.To != null) {
            return context.Addressing.To.Value;
        }

        return httpContext.Request.Url;
    }

    /// <summary>
    /// Sets the addressing <code>wsa:To</code> and <code>wsa:Action</code> headers and the request headers for the SOAP request.
    /// </summary>
    ///<param name="context">the SOAP context of the request.</param>
    ///<param name="httpContext">the HTTP context of the request.</param>
    internal static void SetAddressingHeaders (SoapContext context, HttpContext httpContext) {
        HttpRequest httpRequest = httpContext.Request;

        if (context.Addressing.To == null) {
            context.Addressing.To = new To(httpRequest.Url);
        }
        if (context.Addressing.Action == null) {
            string httpAction = SoapHelper.GetAction (httpContext);

            if (httpAction == null) {
                throw new SoapHeaderException(MessageFormatter.Format("SOAPActionRequired", "SOAPAction"), SoapException.ClientFaultCode);
            }

            context.Addressing.SetAction (httpAction);
        }

        string remoteAddress = httpRequest.UserHostAddress;
        if (remoteAddress == null) {
            remoteAddress = "0.0.0.0";
        }

        Via from;
        if (remoteAddress.IndexOf (':') != -1) {
            from = new Via(new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://[{1}]/{2}", httpRequest.Url.Scheme, remoteAddress, context.GetHashCode ())));
        } else {
            from = new Via(new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://{1}/{2}", httpRequest.Url.Scheme, remoteAddress, context.GetHashCode ())));
        }

        context.Addressing.SetRequestHeaders(new Via(httpRequest.Url), from);
    }

    //
    //  check that a local-loopback-destined message was sent from a valid source.
    //
    internal static void RejectNonLocalLoopback (HttpContext context) {
        HttpRequest request = context.Request;
        HttpResponse response = context.Response;

        const string localhostName = "localhost";
        const string loopbackAddress = "127.0.0.1";

        //  Allow requests to localhost, loopback address or a local ip
        if (request.Url.IsLoopback) {
            bool isValidLoopbackRequest = (request.UserHostName == localhostName || request.UserHostAddress == loopbackAddress);

            if (isValidLoopbackRequest == false) {
                if ((request.UserHostAddress != null) && (request.UserHostAddress.Length > 0)) {
                    //  Check whether the source address is a loopback address.
                    UriBuilder ub = new UriBuilder();
                    ub.Host = request.UserHostAddress;

                    if (ub.Uri.IsLoopback == false) {
                        response.StatusCode = 400;
                        response.End();
                    }
                }
            }
        }
    }
}

//
//  Decorator that allows re-reading of an underlying stream
//
internal sealed class StreamReplayBuffer : StreamWrapperBase {
    //  buffer containing pushed back data
    byte[] unreadData;
    //  end of buffer
    int unreadLength;
    //  current position in buffer
    int unreadPosition;
    //  whether a read continues into the stream after the pushed back data
    bool closeInner;

    public StreamReplayBuffer (Stream stream, bool closeStream) : base(stream) {
        this.closeInner = closeStream;
    }

    public override bool CanWrite {
        get { return false; }
    }
    public override bool CanSeek {
        get { return false; }
    }

    public override int Read (byte[] buffer, int offset, int count) {
        int result = 0;

        //  Check whether there is unread data in the push-back buffer
        if (unreadPosition < unreadLength) {
            result = Math.Min (count, unreadLength - unreadPosition);
            Buffer.BlockCopy (unreadData, unreadPosition, buffer, offset, result);
            unreadPosition += result;

            // Return if the request is satisfied or reads do not continue into the stream.
            if ((result == count) || (!closeInner)) {
                return result;
            }
            offset += result;
            count -= result;
        }

        return result + base.Read (buffer, offset, count);
    }

    public override int ReadByte() {
        //  Check whether there is unread data in the push-back buffer
        if (unreadPosition < unreadLength) {
            return unreadData[unreadPosition++];
        }
        return base.ReadByte ();
    }

    //
    // Read until count bytes are read or the stream ends
    //
    public int ReadFully(byte[] buffer, int offset, int count) {
        int result = 0;

        while (result < count) {
            int justRead = Read (buffer, offset + result, count - result);

            if (justRead == 0) {
                break;
            }
            result += justRead;
        }

        return result;
    }

    //
    //  Push-back the supplied buffer
    //  This implementation assumes that these push backs will normally be small in size and count.
    //
    public void Unread(byte[] buffer, int offset, int count) {
        if (count == 0) {
            return;
        }
        if (unreadPosition == unreadLength) {
            //  Special case, unread buffer is empty so wrote into that buffer.  Resize if necessary.
            if ((unreadData == null) || (unreadData.Length < count)) {
                unreadData = new byte[count];
            }
            unreadPosition = 0;
            unreadLength = count;
        } else if (count <= unreadPosition) {
            // There is enough space at head of existing buffer, so decrement position and copy into the buffer
            unreadPosition -= count;
        } else if (count <= unreadData.Length - unreadLength + unreadPosition) {
            //There is enough space at tail of existing buffer, so shift existing data then copy into the buffer
            Buffer.BlockCopy (unreadData, unreadPosition, unreadData, count, unreadLength - unreadPosition);
            unreadLength += count - unreadPosition;
            unreadPosition = 0;
        } else {
            //  As current buffer is full, allocate a new buffer copy all data to it
            byte[] newUnreadData = new byte[count + unreadLength - unreadPosition];
            Buffer.BlockCopy (unreadData, unreadPosition, newUnreadData, count, unreadLength - unreadPosition);
            unreadLength += count - unreadPosition;
            unreadPosition = 0;
            unreadData = newUnreadData;
        }

        //  Copy the supplied data into the unread buffer
        Buffer.BlockCopy (buffer, offset, unreadData, unreadPosition, count);
    }
}

/// <summary>
/// Maps ContentIds to Mime Parts. Used to support XOP/MTOM serialization.
/// </summary>
internal sealed class MtomPartReader : MimeReaderBase {
    public MtomPartReader (MultipartReader mimeReader, string contentId) {

        this.mimeReader = mimeReader;
        //  remove the <> and convert %xx to the actual char
        this.soapPartId = ContentIdHelper.DecodeUri (contentId);
        savedException = null;
    }

    public void ProcessRemainingParts (bool disposeUnneededInput) {

        while (mimeReader.MoveNext()) {
            ReportFileBase part = GetAndStorePart(mimeReader, disposeUnneededInput);

            if (disposeUnneededInput) {
                part.BufferData ();
            } else {
                part.GetDataStream ().Close ();
            }
        }
    }

    internal Exception GetLastException() {
        return savedException;
    }

    /// <summary> Returns the SOAP Infoset Part</summary>
    public ReportFileBase GetStartPart () {
        //  security policy: MustSupportFirstMimepart.
        if (Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomRequireSoapEnvelopeFirst) {
            if (parts.Count > 1) {
                savedException = new XopDocumentException (MessageFormatter.Format("XopMissingRoot"));

                throw savedException;
            }
        }
        if (soapPart == null) {
            soapPart = GetPartById (soapPartId);
        }

        //  security policy: MustSupportFirstMimepart.
        if (Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomRequireSoapEnvelopeFirst) {
            if (parts.Count > 1) {
                savedException = new XopDocumentException (MessageFormatter.Format("XopMissingRoot"));

                throw savedException;
            }
        }

        return soapPart;
    }

    /// <summary>
    /// Returns the part with the given content ID.
    /// </summary>
    public ReportFileBase GetPartById (string ContentID) {
        string normalizedContentId = ContentIdNormalizer.Normalize (ContentID);

        if (ContentID == null) {
            //  Null means use the 'startform' syntax.
            if (startPart == null) {
                if (!mimeReader.MoveNext()) {
                    throw new XopDocumentException(MessageFormatter.Format("PartNotFound", ContentID));
                }
                startPart = GetAndStorePart(mimeReader);
                singleLoadPart = startPart;
            }
            return startPart;
        }

        //  First check cache
        if (parts.ContainsKey(normalizedContentId)) {
            return parts[normalizedContentId];
        }
        //  Dispose of any unneeded parts
        if (singleLoadPart != null) {
            singleLoadPart.BufferData ();
            singleLoadPart = null;
        }

        //  security policy: MustSupportFirstMimepart.
        if ((ContentID == soapPartId) && Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomRequireSoapEnvelopeFirst) {
            if (parts.Count > 1) {
                savedException = new XopDocumentException (MessageFormatter.Format("XopMissingRoot"));

                throw savedException;
            }
        }
        //  Otherwise look for ContentId
        while (mimeReader.MoveNext()) {
            singleLoadPart = GetAndStorePart(mimeReader);

            if (ContentIdNormalizer.Normalize (singleLoadPart.GetLocation ()) == normalizedContentId) {
                return singleLoadPart;
            }
            //  The SOAP part must be the first part.
            if ((ContentID == soapPartId) && Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomRequireSoapEnvelopeFirst) {
                savedException = new XopDocumentException (MessageFormatter.Format("XopMissingRoot"));

                throw savedException;
            }
            //  Existing singleLoadPart is not the required mimepart.
            singleLoadPart.BufferData();
            singleLoadPart = null;
        }
        throw new XopDocumentException(MessageFormatter.Format("PartNotFound", ContentID));
    }

    /// <summary>
    /// Reads the current mime part from the reader and caches it.
    /// If limitTotalParts is set, the number of cached parts may not exceed MtomMaxMimeParts.
    /// </summary>
    private ReportFileBase GetAndStorePart (MultipartReader mimeReader, bool limitTotalParts) {
        ReportFileBase part = new MtomPartLocator(mimeReader);
        parts.Add (ContentIdNormalizer.Normalize (part.GetLocation()), part);

        if (limitTotalParts) {
            if (parts.Count > Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomMaxMimeParts) {
                savedException = new XopDocumentException (MessageFormatter.Format("XopMaximumPartsExceeded", Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomMaxMimeParts));
                throw savedException;
            }
        }

        return part;
    }

    /// <summary>
    /// Reads the current mime part from the reader and caches it, limiting the number of cached parts.
    /// Called from GetPartById.
    /// </summary>
    private ReportFileBase GetAndStorePart (MultipartReader mimeReader) {
        return GetAndStorePart (mimeReader, true);
    }

    private MultipartReader mimeReader;
    // The part loaded for the 'startform' syntax.
    private ReportFileBase startPart;
    // If we load one part at a time, then this contains the most recently loaded part.
    private ReportFileBase singleLoadPart;
    private ReportFileBase soapPart;
    private string soapPartId;
    private Dictionary<string, ReportFileBase> parts = new Dictionary<string, ReportFileBase>();
    private Exception savedException;
}

//
//  Topological Sort utility class that sorts nodes based upon their dependency constraints, eg a solution that ordered childBeforeParent.
//
internal sealed class ReferenceGraph {
    private ArrayList dependencyList;
    internal ReferenceGraph() {
        dependencyList = new ArrayList();
    }

    internal GraphNode this[object vertex] {
    get {
        GraphNode dependency = null;
        for (int i = 0; i < dependencyList.Count; i++) {
            GraphNode edge = dependencyList[i] as GraphNode;
            if (edge.GetValue() == vertex) {
                dependency = edge;
                break;
            }
        }
        return dependency;
    }
    }

    internal GraphNode GetOrAddNode(object dependentVertex) {
        GraphNode dependency = this[dependentVertex];
        if (dependency == null) {
            dependency = new GraphNode(dependentVertex);
            dependencyList.Add(dependency);
        }
        return dependency;
    }

    //
    //  Attempts a dependency resolution otherwise the end resolution list is not created
    //
    internal ArrayList TopologicalSort() {
        ArrayList result = new ArrayList();
        //  Attempts a dependency resolution
        for (int index = 0; index < dependencyList.Count; index++) {
            ReferenceGraph tSort = this;
            GraphNode dependency = dependencyList[index] as GraphNode;
            tSort.Visit(dependency, result);
        }

        return result;
    }

    internal void Visit(GraphNode dependency, ArrayList result) {
        if (dependency.IsVisited()) {
            return;
        }
        //  Check for circular dependencies and dependencies that should never be resolved
        if (dependency.IsVisiting()) {
            throw new ApplicationException(MessageFormatter.Format("CircularDepends"));
        }
        //  This node is currently being resolve now so check for circular.
        dependency.SetVisiting (true);

        //  Now ensure dependees all resolved before inserting at head of dependency list
        for (int index = 0; index < dependency.GetDependencies().Count; index++) {
            ReferenceGraph tSort = this;
            GraphNode edge = dependency.GetDependencies()[index] as GraphNode;
            tSort.Visit(edge, result);
        }

        result.Add (dependency.GetValue());
        dependency.SetVisited (true);
    }

}

//
//  Helpers for comparing and trimming URIs.
//
internal sealed class UriHelper {
    private UriHelper() {}

    //
    //  Returns true if uri has the scheme, host and port of baseUri and lies at or within its path
    //
    internal static bool IsUnderBaseUri (Uri uri, Uri baseUri) {
        if (uri.Scheme == baseUri.Scheme
            && uri.Host == baseUri.Host
            && uri.Port == baseUri.Port) {
            string path = GetComparablePath(uri, baseUri);
            string basePath = GetComparablePath(baseUri, uri);

            return path.StartsWith(basePath, StringComparison.Ordinal);
        }

        return false;
    }

    //
    //  Return true if the URI has no fragment and a non-empty absolute form.
    //
    internal static bool IsAbsoluteWithoutFragment (Uri uri) {
        return (uri.Fragment.Length == 0) && ((uri.AbsoluteUri.Length == 0 == false));
    }

    //
    //  Strip the query from the URI
    //
    internal static Uri StripQuery (Uri uri) {
        if (uri.Query.Length != 0) {
            return new Uri(uri.AbsoluteUri.Replace (uri.Query, string.Empty));
        }
        return uri;
    }

    private static bool HasNoQuery (Uri uri) {
        return uri.Query.Length == 0;
    }

    //
    //  Returns the path of baseUri used for comparison.
    //  When neither uri has a query, the path ends with a slash; otherwise the query of baseUri is appended.
    //
    private static string GetComparablePath (Uri baseUri, Uri targetUri) {
        // Neither uri has a query, so compare directory paths
        if (HasNoQuery (baseUri) && HasNoQuery (targetUri)) {
            if (baseUri.AbsolutePath.EndsWith ("/", StringComparison.Ordinal)) {
                return baseUri.AbsolutePath;
            } else {
                return baseUri.AbsolutePath + '/';
            }
        }
        else {
            return baseUri.AbsolutePath + baseUri.Query;
        }
    }
}
