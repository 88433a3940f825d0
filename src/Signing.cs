/*
 * Checks and prepares WS-Security parts of SOAP messages, and copies outgoing envelopes to outputs
 * the caller supplies. SecurityValidation's static helpers work on the security header. They make
 * sure username tokens are encrypted, check that a signature covers the body, the timestamp and
 * every addressing header present, and turn a token-service response into a cached issued token
 * with its key. Policy failures surface as TrustFault. SoapOutputFilter runs as a pipeline filter
 * that saves the envelope, optionally rewritten from a template copy, to a stream, an XmlDocument
 * and a file, then lets processing continue.
 */
#region Namespaces
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Cryptography;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.Utility;
#endregion

#region SecurityValidation

    /// <summary>
    /// helpers that apply and check the security of SOAP messages
    /// </summary>
    internal sealed class SecurityValidation
    {
        /// <summary>
        /// For each username token in the header, adds an EncryptedData element that points at the
        /// token's Id and is keyed by Encryptor, unless an element with that reference already
        /// exists. A missing Encryptor, or one that is itself a UsernameToken, raises a TrustFault
        /// instead. Tokens of other types are skipped.
        /// </summary>
        public static void EncryptUsernameTokenReferences(SoapContext envelope, SecurityToken Encryptor)
        {
            //
            // Build an encrypted element if the client has not specified one
            //
            SecurityToken token = null;
            foreach (SecurityToken tok in envelope.Security.Tokens) 
            {
                token = tok;
                if (!(token is UsernameToken)) continue;

                UsernameToken requestor = token as UsernameToken;
            
                //
                // Check that an encrypted data element does not exist already
                //
                string uri = "#" + requestor.Id;
                // Matching uses the exact reference string "#" plus the Id, so only an element
                // carrying that string counts.
                bool found = false;
                foreach (ISecurityElement elem in envelope.Security.Elements) 
                {
                    if (elem is EncryptedData)
                    {
                        EncryptedData encData = elem as EncryptedData;

                        if (encData.Reference == uri)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if (!found) 
                {
                    if (Encryptor == null)
                    {
                        throw new TrustFault(
                            "Message does not conform to the security policy.",
                            TrustFault.InvalidRequestCode, new Exception(
                            LocalizedStrings.GetString("Message did not contain an EncryptedData element for the username token.")));
                    }
                    // Build an encrypted data element with token reference
                    // to the username token
                    // 
                    if (Encryptor is UsernameToken) {
                        throw new TrustFault(
                            "Message does not conform to the security policy.",
                            TrustFault.InvalidRequestCode, new Exception(
                            LocalizedStrings.GetString("The requestor was not encrypted with a symmetric key during ws-trust validation.")));
                    }

                    // The reference makes this element encrypt the username token itself, and the
                    // type marks that the whole element, not just its content, is encrypted.
                    EncryptedData encData = new EncryptedData(Encryptor, uri);
                    encData.Type = SoapMessageConstants.EncryptedTypeForElement;
                    envelope.Security.Elements.Add(encData);
                }
            }
        }


        /// <summary>
        /// Takes the token from the response and sets its key. When the response carries entropy,
        /// the key is derived from both sides' entropy. When it carries neither entropy nor a proof
        /// token but the request had entropy, the request entropy becomes the key; otherwise the
        /// key is left as received. The token is cached before it is returned. Null arguments throw
        /// ArgumentNullException, and a response token that is not an IssuedToken raises a
        /// TrustFault.
        /// </summary>
        internal static IssuedToken CreateIssuedToken(
            RequestSecurityToken request, RequestSecurityTokenResponse response) {
            if (request == null) throw new ArgumentNullException("request");
            if (response == null) throw new ArgumentNullException("response");

            IssuedToken t = response.RequestedSecurityToken.SecurityToken as IssuedToken;
            if (t == null)
            {
                throw new TrustFault(
                    "Unable to retrieve proof-of-possession token from the SecurityTokenService.", 
                    TrustFault.RequestFailedCode, 
                    new Exception("Token cache and Security Token Server are out of sync."));
            }
            else
            {
                if (response.Entropy != null) {
                    
                    // The configured token key algorithm fixes the length of the derived key.
                    SymmetricKeyAlgorithm tka = 
                        SecurityTokenManager.CreateTokenKeyAlgorithm(
                            SecurityTokenManager.TokenKeyAlgorithm, 
                            typeof(SymmetricKeyAlgorithm))
                        as SymmetricKeyAlgorithm;
                    // KeySize is in bits and the shift divides by eight, so a 256-bit algorithm
                    // yields 32 bytes starting at offset 0. Request entropy is passed first and
                    // response entropy second; swapping them changes the key.
                    t.KeyBytes = (new PSHA1(
                        request.Entropy.KeyBytes, 
                        response.Entropy.KeyBytes)).GetKeyBytes(0, (tka.KeySize >> 3));
                
                }
                else if (response.RequestedProofToken == null && request.Entropy != null)
                {
                    t.KeyBytes = request.Entropy.KeyBytes;
                }
            }
            // 
            // Cache the token and return
            //
            SecurityTokenManager.Cache(t);
            return t;
        }
    
        /// <summary>
        /// Throws a TrustFault when any username token in the header lacks an EncryptedData element
        /// whose target is a wsse:UsernameToken carrying the same wsu:Id. Unlike
        /// EncryptUsernameTokenReferences, it inspects the target element rather than the reference
        /// string, and it never adds anything.
        /// </summary>
        public static void VerifyUsernameTokenEncrypted(SoapContext envelope) 
        {
            SecurityToken token = null;
            foreach (SecurityToken tok in envelope.Security.Tokens) 
            {
                token = tok;
                UsernameToken username = token as UsernameToken;
                // If this is not a username security token, go on with the next one
                if (username == null)
                    continue;

                //
                // Check that an encrypted data element does exist 
                //
                bool found = false;
                foreach (ISecurityElement elem in envelope.Security.Elements) 
                {
                    if (elem is EncryptedData)
                    {
                        EncryptedData encData = elem as EncryptedData;
                        XmlElement tgt = encData.TargetElement;
                        if (tgt.LocalName == WSSecurityConstants.UsernameToken
                            && tgt.NamespaceURI == WSSecurityConstants.Namespace)
                        {
                            //
                            // No need to check prefix or normalization
                            // Example: <wsse:UsernameToken wsu:Id="SecurityToken">
                            //
                            string id = tgt.GetAttribute("Id", WSSecurityConstants.WsuNamespace);
                            if (id == username.Id) 
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
                if (!found) 
                {
                    throw new TrustFault(
                        "Message does not conform to the security policy.",
                        TrustFault.InvalidRequestCode, new Exception(
                        LocalizedStrings.GetString("Message did not contain an EncryptedData element for the username token.")));
                }
            }
        }

        /// <summary>
        /// Returns whether the signature covers everything this message requires: the body, the
        /// timestamp and each WS-Addressing header present. Absent headers add no requirement, and
        /// extra signed parts do not matter. A message without a timestamp raises a TrustFault
        /// rather than returning false.
        /// </summary>
        public static bool HasRequiredSignatureParts(SoapEnvelope envelope, Security security, 
            MessageSignature sig)
        {
            SignatureOptions mustSign = SignatureOptions.IncludeSoapBody;
            AddressingHeaders addrHeaders = envelope.Context.Addressing;
                                        
            if (security.Timestamp == null) 
            {
                throw new TrustFault(
                    "Message does not conform to the security policy.",
                    TrustFault.BadRequestCode, new Exception(
                    "Message did not contain a security timestamp element."));
            }

            mustSign |= SignatureOptions.IncludeTimestamp;

            // A header counts only when it has a target element in the message, so a header object
            // with no element behind it need not be signed.
            if (addrHeaders.Action != null && addrHeaders.Action.TargetElement != null)
                mustSign |= SignatureOptions.IncludeAction;
               
            if (addrHeaders.To != null && addrHeaders.To.TargetElement != null)
                mustSign |= SignatureOptions.IncludeTo;
                
            if (addrHeaders.FaultTo != null && addrHeaders.FaultTo.TargetElement != null)
                mustSign |= SignatureOptions.IncludeFaultTo;
                
            if (addrHeaders.From != null && addrHeaders.From.TargetElement != null)
                mustSign |= SignatureOptions.IncludeFrom;
                
            if (addrHeaders.MessageID != null && addrHeaders.MessageID.TargetElement != null)
                mustSign |= SignatureOptions.IncludeMessageId;

            if (addrHeaders.RelatesTo != null && addrHeaders.RelatesTo.TargetElement != null)
                mustSign |= SignatureOptions.IncludeRelatesTo;
                
            if (addrHeaders.ReplyTo != null && addrHeaders.ReplyTo.TargetElement != null)
                mustSign |= SignatureOptions.IncludeReplyTo;
                           
            //
            // Check Signature option mask
            //
            if ((sig.SignatureOptions & mustSign) != mustSign ) 
            {
                // Example: required Body|Timestamp|Action|To against signed Body|Timestamp|Action
                // leaves To out of the AND, so the mask differs and the check fails.
                return false;
            }
            
            return true;
        }
    }
#endregion
    
#region SoapOutputFilter

    /// <summary>
    /// Copies the SoapEnvelope into the User supplied XmlDocument.  this class does not
    /// interact with <see cref="SoapContext"/>.
    /// </summary>
    internal sealed class SoapOutputFilter : SoapFilter
    {
        private readonly Stream _outputStream;
        private readonly string _outputFilename;
        private readonly XmlDocument _document;
        private readonly XmlDocument _template;

        /// <summary>
        /// Creates an instance to load the whole of the SOAP message into the supplied document
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="outputFilename"></param>
        /// <param name="outputStream"></param>
        /// <param name="template"></param>
        public SoapOutputFilter(XmlDocument doc, string outputFilename, Stream outputStream, XmlDocument template) : base()
        {
            _outputStream = outputStream;
            _outputFilename = outputFilename;
            _document = doc;
            _template = template;

        }


        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // Whitespace is preserved on the envelope, and on any copy, so the saved XML keeps the
            // message's text as it was.
            envelope.PreserveWhitespace = true;
            SoapEnvelope filtered_envelope;
            // With a template, the envelope is reloaded from its XML into a separate SoapEnvelope
            // and only that copy is rewritten. The message passed on down the pipeline is left
            // unchanged.
            if (_template != null)
            {
                filtered_envelope = new SoapEnvelope();
                filtered_envelope.PreserveWhitespace = true;
                filtered_envelope.LoadXml(envelope.OuterXml);
                Apply_template(filtered_envelope, _template);
            }
            else
                filtered_envelope = envelope;

            filtered_envelope.PreserveWhitespace = true;

            // The three outputs are independent and optional. Any that is null is skipped, and the
            // same envelope is written to each one that is set.
            if (_outputStream != null)
            {
                filtered_envelope.Save(_outputStream);
            }
            if (_document != null)
            {
                // The document is filled by saving to a memory stream and loading it back. The
                // stream must be rewound to its start before Load, or nothing would be read.
                Stream st = new MemoryStream();
                filtered_envelope.Save(st);
                st.Seek(0, SeekOrigin.Begin);
                _document.Load(st);
            }
            if (_outputFilename != null)
            {
                filtered_envelope.Save(_outputFilename);
            }

            // Continue passes the message on to the next filter once it has been copied.
            return SoapFilterResult.Continue;
        }

        /// <summary>
        /// Acts only when both a wsu:Timestamp and a Body in the envelope's namespace exist. It
        /// then removes the first timestamp and replaces every child of the Body's parent, the
        /// envelope element in a normal message, with the outer XML of the template's first node.
        /// Otherwise the document is left untouched.
        /// </summary>
        private void Apply_template(XmlDocument msgdoc, XmlDocument template)
        {
            if (msgdoc == null || template == null)
                return;

            XmlNodeList msgnode = msgdoc.GetElementsByTagName("Timestamp",
                WSSecurityConstants.WsuNamespace);
            XmlNodeList bodynode = msgdoc.GetElementsByTagName("Body",
                msgdoc.DocumentElement.NamespaceURI);

            if (msgnode != null)
            {
                if (msgnode.Count > 0 && bodynode != null && bodynode.Count > 0)
                {
                    msgnode[0].ParentNode.RemoveChild(msgnode[0]);
                    bodynode[0].ParentNode.InnerXml = template.FirstChild.OuterXml;
                }
            }

        }
    }

#endregion
