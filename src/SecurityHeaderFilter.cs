/*
 * Prepares the WS-Security header of an outgoing SOAP envelope and writes it into the envelope.
 * First it caches the signing token of each message signature in the security elements. It then
 * links the security object with the operation state: a stored SecurityHolder supplies
 * RequestSecurity, otherwise the current security is stored there. WriteSecurityHeader then adds
 * two envelope attributes and serializes the header unless it is optional and empty.
 */
using System;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;

internal sealed class SecurityHeaderFilter : SoapEnvelopeAttributeWriter
{
	public override void ApplyToEnvelope(SoapEnvelope env)
	{
		ISecurityElement msg = null;

		if (env == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958916145));
		}

		var context = env.Context;
		var security = context.Security;

		// Look for a Signature element and cache the signing token
		foreach (ISecurityElement element in security.Elements)
		{
			msg = element;
			if (!(msg is MessageSignature))
			{
				continue;
			}

			var signing_token = (msg as MessageSignature).SigningToken;
			if (signing_token != null)
			{
				Microsoft.Web.Services3.Security.Tokens.SecurityTokenManager.Cache(signing_token);
			}
		}

		// An existing holder means security was recorded earlier in this operation; the first pass
		// stores the current one instead.
		var security_state = context.OperationState.Get<SecurityHolder>();
		if (security_state != null)
		{
			security.RequestSecurity = security_state.GetSecurity();
		}
		else
		{
			context.OperationState.Set<SecurityHolder>(new SecurityHolder(security));
		}
		WriteSecurityHeader(security, env);
	}

	private void WriteSecurityHeader(Security security, SoapEnvelope env)
	{
		// Skipped only when the context marks the header optional and there are no tokens and no
		// elements.
		if (!env.Context.IsSecurityHeaderOptional() || security.Tokens.Count > 0 || security.Elements.Count > 0)
		{
			SetEnvelopeAttribute(env, StringDecryptor.GetString(-1958891802), StringDecryptor.GetString(-1958888609));
			SetEnvelopeAttribute(env, StringDecryptor.GetString(-1958893938), StringDecryptor.GetString(-1958891829));
			// Reaching this with no tokens and no elements means the header is required though
			// empty, so MustUnderstand is cleared.
			if (security.Tokens.Count == 0)
			{
				if (security.Elements.Count == 0)
				{
					security.MustUnderstand = false;
				}
			}

			security.SerializeXml(env);
		}
	}
}
