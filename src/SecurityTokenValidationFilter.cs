/*
 * Processes a secured SOAP response in two steps. First, ProcessMessage rewrites the first matched
 * key reference so that it names the transmitter certificate's key identifier, verifies an
 * encrypted key token if one is found, and records that in hasEncryptedKeyToken before handing the
 * envelope to the base receive filter. Then ValidateMessageSecurity reads that flag and checks the
 * signature references to enforce the encryption and body-signing options.
 */
using System;
using System.Collections;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

internal sealed class SecurityTokenValidationFilter : ReceiveSecurityFilter {
	private bool hasEncryptedKeyToken;
	private readonly bool mustValidateBody;
	private readonly bool mustBeEncrypted;
	private readonly X509SecurityToken transmitterCertificate;

	public SecurityTokenValidationFilter(string mustUnderstandRole, bool expectFaults, X509SecurityToken transmitterCertificate, bool mustValidateBody, bool mustBeEncrypted)
		: base(mustUnderstandRole, expectFaults) {
		this.transmitterCertificate = transmitterCertificate;
		this.mustBeEncrypted = mustBeEncrypted;
		this.mustValidateBody = mustValidateBody;
	}

	public override SoapFilterResult ProcessMessage(SoapEnvelope envelope) {
		// Without a certificate there is no key identifier for the rewrite below, so processing
		// stops at once.
		if (transmitterCertificate == null) {
			throw new ResponseProcessingException("Response Signature Verification Key must be set", new ArgumentException("No X509 References for Verification Key."), envelope);
		}

		// The XPath queries below resolve their prefixes through this manager, which shares the
		// envelope's own name table.
		XmlNamespaceManager nsmContext = new XmlNamespaceManager(((XmlDocument)envelope).NameTable);
		nsmContext.AddNamespace(StringDecryptor.ResolveString(1891779944), StringDecryptor.ResolveString(1891784886));
		nsmContext.AddNamespace(StringDecryptor.ResolveString(1891795654), StringDecryptor.ResolveString(1891801793));
		nsmContext.AddNamespace(StringDecryptor.ResolveString(1891774280), StringDecryptor.ResolveString(1891774226));
		nsmContext.AddNamespace(StringDecryptor.ResolveString(1891795656), StringDecryptor.ResolveString(1891801696));
		nsmContext.AddNamespace(StringDecryptor.ResolveString(1891795642), StringDecryptor.ResolveString(1891774059));

		XmlNodeList nl = envelope.SelectNodes(StringDecryptor.ResolveString(1891795618), nsmContext);
		if (nl != null) {
			if (nl.Count != 0) {
				// Only the first match of each query is used: nlRef is searched within the first
				// matched node, while nlHref is searched across the whole envelope.
				XmlNodeList nlRef = nl[0].SelectNodes(StringDecryptor.ResolveString(1891795539), nsmContext);
				XmlNodeList nlHref = envelope.SelectNodes(StringDecryptor.ResolveString(1891795505), nsmContext);

				if (nlRef != null) {
					if (nlRef.Count != 0) {
						SecurityTokenReference prefEncWSSEC2 = new SecurityTokenReference((XmlElement)nlRef[0]);
						KeyIdentifier reqkeyid = new KeyIdentifier(transmitterCertificate.KeyIdentifier.Identifier);
						prefEncWSSEC2.KeyIdentifier = reqkeyid;

						// The node's existing content is replaced by a new reference that carries
						// the certificate's key identifier.
						nl[0].RemoveAll();
						nl[0].AppendChild(prefEncWSSEC2.GetXml(envelope));

						if (nlHref != null) {
							if (nlHref.Count != 0) {
								// The flag is set only after VerifyToken returns, and only when
								// both the reference and the token node were found.
								EncryptedKeyToken ek = new EncryptedKeyToken((XmlElement)nlHref[0]);
								EncryptedKeyTokenManager ekm = new EncryptedKeyTokenManager();
								ekm.VerifyToken(ek);
								this.hasEncryptedKeyToken = true;
							}
						}
					}
				}
			}
		}
		return base.ProcessMessage(envelope);
	}

	public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) {
		// Fault messages skip every check below.
		if (envelope.Fault != null) {
			return;
		}

		// Requires that ProcessMessage found the reference and verified an encrypted key token.
		if (this.mustBeEncrypted && !this.hasEncryptedKeyToken) {
			throw new ResponseProcessingException("Response failed to contain a required signature.", null, envelope);
		}

		if (this.mustValidateBody) {
			// Validate that the Body is signed, and that the WS-Addressing Headers (i.e. soap:Header) is signed
			bool haveBody = false;
			bool haveWsaHeader = false;

			if (security != null) {
				SecurityElementCollection sec = security.Elements;
				// Every MessageSignature element and every reference within it are scanned. A body
				// or header match from any signature counts, so the two may be covered by
				// different signatures.
				for (int i = 0; i < sec.Count; i++) {
					if (sec[i] is MessageSignature) {
						ArrayList references = ((MessageSignature)sec[i]).SignedInfo.References;
						for (int b = 0; b < references.Count; b++) {
							SignatureReference reference = (SignatureReference)references[b];
							// A target element is matched on both local name and namespace URI,
							// and both are compared ordinally and case-sensitively.
							if (reference.TargetElement.LocalName.Equals(StringDecryptor.ResolveString(1891801879)) && reference.TargetElement.NamespaceURI.Equals(StringDecryptor.ResolveString(1891801793))) {
								haveBody = true;
							}
							if (reference.TargetElement.LocalName.Equals(StringDecryptor.ResolveString(1891781743)) && reference.TargetElement.NamespaceURI.Equals(StringDecryptor.ResolveString(1891779893))) {
								haveWsaHeader = true;
							}
						}
					}
				}
			}

			// A null security header leaves both flags false, so the body check fails first.
			if (!haveBody) {
				throw new ResponseProcessingException("Response failed to contain a signed SOAP Body.", null, envelope);
			}

			if (!haveWsaHeader) {
				throw new ResponseProcessingException("Response failed to contain a signed SOAP WS-Addressing", null, envelope);
			}
		}
	}
}
