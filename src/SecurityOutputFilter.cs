/*
 * Prepares an outgoing envelope's security header: it caches the signing token of every
 * MessageSignature element, links this security to the operation state, then writes two envelope
 * attributes and serializes the header.
 */
using System;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

internal sealed class SecurityOutputFilter : SoapEnvelopeAttributeWriter
{
	public override void ApplyToEnvelope(SoapEnvelope envelope)
	{
		if (envelope == null)
			throw new ArgumentNullException(ResourceStrings.GetString(862037906));

		Security security = envelope.Context.Security;
		foreach (ISecurityElement element in security.Elements)
		{
			MessageSignature signature = element as MessageSignature;
			if (signature == null)
				continue;

			SecurityToken signingToken = signature.SigningToken;
			if (signingToken != null)
				SecurityTokenManager.Cache(signingToken);
		}

		// The first pass through an operation stores a reference to this security; a later pass
		// finds that reference and sets RequestSecurity from it.
		SecurityReference reference = envelope.Context.OperationState.Get<SecurityReference>();
		if (reference != null)
			security.RequestSecurity = reference.GetSecurity();
		else
			envelope.Context.OperationState.Set<SecurityReference>(new SecurityReference(security));

		SerializeSecurity(security, envelope);
	}

	private void SerializeSecurity(Security security, SoapEnvelope envelope)
	{
		// Skipped only when the context asks to omit an empty header and there are no tokens and
		// no elements.
		if (!envelope.Context.OmitEmptySecurityHeader() || security.Tokens.Count > 0 || security.Elements.Count > 0)
		{
			SetEnvelopeAttribute(envelope, ResourceStrings.GetString(862056752), ResourceStrings.GetString(862055662));
			SetEnvelopeAttribute(envelope, ResourceStrings.GetString(862060252), ResourceStrings.GetString(862056813));
			// An empty header that is still written is marked as not mustUnderstand.
			if (security.Tokens.Count == 0 && security.Elements.Count == 0)
				security.MustUnderstand = false;
			security.SerializeXml(envelope);
		}
	}
}
