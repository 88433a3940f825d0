/*
 * Builds the Kerberos security filters for each side of an exchange and round-trips the
 * assertion's optional token provider through policy XML. The client output filter gets a Kerberos
 * token, adds it to the security header, protects the request with it and stores it in the
 * operation state under the service actor. The client input filter reads that state back to
 * validate the response. The service input filter checks the request's Kerberos token, stores it
 * in the operation state without an actor key and sets it as the credentials. The service output
 * filter reads that state to protect the response.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Microsoft.Web.Services3.Security.Tokens;


namespace Microsoft.Web.Services3.Design
{
/// <summary>
/// A policy assertion used to provide Kerberos client authentication via secure conversation.
/// </summary>
public partial class KerberosAssertion : SecurityPolicyAssertion
{
/// <summary>
/// When null, the client output filter never calls a provider, and its own token field, which only
/// a provider sets, is passed to CredentialSet.ResolveToken unset.
/// </summary>
private TokenProvider<KerberosToken> kerberosTokenProvider;

/// <summary>
/// Gets or sets the provider that supplies the Kerberos token sent by the client.
/// </summary>
public TokenProvider<KerberosToken> KerberosTokenProvider
{
get { return this.kerberosTokenProvider; }
// No null check, so clearing the provider is allowed.
set { this.kerberosTokenProvider = value; }
}

/// <summary>
/// Creates the input filter for validating messages sent from the service.
/// </summary>
public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
{
if(context == null) throw new ArgumentNullException(StringDecoder.GetString(1539979767));

// The context is only null-checked; the filter is built from this assertion alone, and the other
// three factory methods work the same way.
return new ClientInputFilter(this);
}

/// <summary>
/// Creates the output filter for securing messages sent from the client.
/// </summary>
public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
{
if(context == null) throw new ArgumentNullException(StringDecoder.GetString(1539979767));

return new ClientOutputFilter(this);
}

/// <summary>
/// Creates the input filter for validating messages sent from the client.
/// </summary>
public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
{
if(context == null) throw new ArgumentNullException(StringDecoder.GetString(1539979767));

return new ServiceInputFilter(this);
}

/// <summary>
/// Creates the output filter for securing messages sent from the service.
/// </summary>
public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
{
if(context == null) throw new ArgumentNullException(StringDecoder.GetString(1539979767));

return new ServiceOutputFilter(this);
}

/// <summary>
/// Returns an enumerator that iterates through names and types that are referenced during deserialization.
/// </summary>
public override IEnumerable<KeyValuePair<string, Type>> GetExtensions()
{
List<KeyValuePair<string, Type>> nameTypePairs = new List<KeyValuePair<string, Type>>();
// The first pair maps the assertion's element name to the runtime type, so a derived type
// registers itself rather than KerberosAssertion.
nameTypePairs.Add(new KeyValuePair<string, Type>(StringDecoder.GetString(1539979789), GetType()));

if(this.kerberosTokenProvider != null)
{
// The provider's own names are appended so that ReadXml can create the provider from its element
// name through the same extensions map.
IEnumerable<KeyValuePair<string, Type>> keys = this.kerberosTokenProvider.GetExtensions();

if(keys != null)
{
foreach(KeyValuePair<string, Type> key in keys)
{
nameTypePairs.Add(key);
}
}
}

return nameTypePairs;
}

/// <summary>
/// Serializes the members of the derived type to an XML element annotated with SOAP encoding.
/// </summary>
public override void WriteXml(XmlWriter writer)
{
if(writer == null) throw new ArgumentNullException(StringDecoder.GetString(1539981120));

writer.WriteStartElement(StringDecoder.GetString(1539979789));
// The order of attributes, then the optional provider wrapper, then the inherited elements must
// match the order ReadXml consumes them.
WriteAttributes(writer);

if(this.kerberosTokenProvider != null)
{
writer.WriteStartElement(StringDecoder.GetString(1539977795));
this.kerberosTokenProvider.WriteXml(writer);
writer.WriteEndElement();
}

WriteElements(writer);
writer.WriteEndElement();
}

/// <summary>
/// Gets the members of the derived type from the current position of the reader,
/// using the supplied mappings to translate XML qualified names to .NET types.
/// </summary>
public override void ReadXml(XmlReader reader, IDictionary<string, Type> extensions)
{
if(reader == null) throw new ArgumentNullException(StringDecoder.GetString(1539981070));
if(extensions == null) throw new ArgumentNullException(StringDecoder.GetString(1539979694));
// Captured before ReadStartElement moves the reader past the start tag, after which IsEmptyElement
// no longer describes this element.
bool isEmpty = reader.IsEmptyElement;

ReadAttributes(reader);
reader.ReadStartElement(StringDecoder.GetString(1539979789));

if(!isEmpty)
{
// The provider wrapper is optional and only recognised as the first child; if it comes after the
// inherited elements, it is not read here.
if(reader.MoveToContent() == XmlNodeType.Element && reader.Name == StringDecoder.GetString(1539977795))
{
reader.ReadStartElement();
reader.MoveToContent();

// The inner element's name is the key into extensions, so a provider type that was not registered
// through GetExtensions cannot be created here.
TokenProvider<KerberosToken> kerberosTokenProvider = PolicyAssertion.CreateInstance<TokenProvider<KerberosToken>>(reader.Name, extensions);
kerberosTokenProvider.ReadXml(reader, extensions);
this.KerberosTokenProvider = kerberosTokenProvider;

reader.ReadEndElement();
}

ReadElements(reader, extensions);
reader.ReadEndElement();
}
}

protected partial class ClientInputFilter : Microsoft.Web.Services3.Security.SecureConversationClientReceiveSecurityFilter
{
public override IEnumerable<Microsoft.Web.Services3.Security.Tokens.SecurityToken> GetUnattachedTokensCore(SoapContext context)
{
// Looks up the state that ClientOutputFilter stored under the same service actor when it secured
// the request; without it there is no token to resolve the response against.
CorrelationState state = context.OperationState.Get<CorrelationState>(this.GetServiceActor(context.Envelope.CurrentSoap));
if(state == null || state.Token == null) throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980970), new object[] { StringDecoder.GetString(1539979846) }));

return new Microsoft.Web.Services3.Security.Tokens.SecurityToken[] { state.Token };
}

public override void ValidateMessageSecurity(SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, MessageProtectionRequirements response)
{
if(envelope == null) throw new ArgumentNullException(StringDecoder.GetString(1539979207));
if(security == null) throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980927), new object[] { StringDecoder.GetString(1539979846) }));
if(response == null) throw new ArgumentNullException(StringDecoder.GetString(1539979822));

CorrelationState state = envelope.Context.OperationState.Get<CorrelationState>(this.GetServiceActor(envelope.CurrentSoap));
if(state == null || state.Token == null) throw new InvalidOperationException(LocalizedStrings.GetString(StringDecoder.GetString(1539980905)));

// Kerberos is required for both the signing and the encryption token type, and the request's
// stored token is passed as the token the response must use.
if(!response.AreRequirementsSatisfied(
this,
envelope,
security,
this.RequireDerivedKeys,
this.MessageProtectionOrder,
this.RequireSignatureConfirmation,
typeof(KerberosToken),
typeof(KerberosToken),
null,
state.Token))
throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980891), new object[] { StringDecoder.GetString(1539979846) }));
}
}

protected class ClientOutputFilter : Microsoft.Web.Services3.Security.SecureConversationClientSendSecurityFilter
{
/// <summary>
/// Kept across calls; with a provider it is replaced on every message.
/// </summary>
private KerberosToken token;
private TokenProvider<KerberosToken> tokenProvider;

public ClientOutputFilter(KerberosAssertion assertion)
: base(assertion)
{
if(assertion.KerberosTokenProvider != null)
{
this.tokenProvider = assertion.KerberosTokenProvider;
}
}

public override void SecureMessage(SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, MessageProtectionRequirements request)
{
if(envelope == null) throw new ArgumentNullException(StringDecoder.GetString(1539979207));
if(security == null) throw new ArgumentNullException(StringDecoder.GetString(1539978165));
if(request == null) throw new ArgumentNullException(StringDecoder.GetString(1539980885));

if(this.tokenProvider != null)
{
// A new token is asked for on each outgoing message.
this.token = this.tokenProvider.GetToken();
}

KerberosToken localToken = Microsoft.Web.Services3.Security.CredentialSet.ResolveToken<KerberosToken>(this.token, this.GetServiceActor(envelope.CurrentSoap));

// The token goes into the security header before Protect, so the signature and encryption can
// refer to it.
security.Tokens.Add(localToken);

// One token both signs and encrypts, and signature confirmation is not requested on the client
// side.
request.Protect(envelope, security, localToken, localToken, this.RequireDerivedKeys, this.MessageProtectionOrder, false, null, null, null);
// Stored for ClientInputFilter, which reads it with the same actor key.
envelope.Context.OperationState.Set<CorrelationState>(new CorrelationState(localToken), this.GetServiceActor(envelope.CurrentSoap));
}
}

protected partial class ServiceInputFilter : Microsoft.Web.Services3.Security.SecureConversationServiceReceiveSecurityFilter
{
public override void ValidateMessageSecurity(SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, MessageProtectionRequirements request)
{
if(envelope == null) throw new ArgumentNullException(StringDecoder.GetString(1539979207));
if(security == null) throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980927), new object[] { StringDecoder.GetString(1539979846) }));
if(request == null) throw new ArgumentNullException(StringDecoder.GetString(1539980885));

// Ensure that the correct tokens are present and signed and encrypted
// where necessary.
KerberosToken token;

// When the header holds no usable Kerberos token, the fault differs depending on whether the out
// token came back null.
if(!security.Tokens.Contains<KerberosToken>(out token))
{
if(token == null) throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980871), new object[] { StringDecoder.GetString(1539979801) }));

throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980825), new object[] { StringDecoder.GetString(1539979801) }));
}

// Signature confirmation is passed as false, unlike the client input check, which uses the
// filter's own setting.
if(!request.AreRequirementsSatisfied(
this,
envelope,
security,
this.RequireDerivedKeys,
this.MessageProtectionOrder,
false,
typeof(KerberosToken),
typeof(KerberosToken),
null,
null))
throw new Microsoft.Web.Services3.Security.SecurityFault(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980891), new object[] { StringDecoder.GetString(1539979846) }));

// Remember the token for response capture.
envelope.Context.OperationState.Set<CorrelationState>(new CorrelationState(token));

// The actor keys the credentials below, and the empty-string default actor decides whether the
// token also becomes the identity token.
string serviceActor = this.GetServiceActor(envelope.CurrentSoap);

// Associate the identity with the context.
envelope.Context.Credentials.SetCredentials(new Microsoft.Web.Services3.Security.CredentialSet(token), serviceActor);

// Only the default actor sets IdentityToken; tokens for other actors are only reachable through
// Credentials.
if(serviceActor == String.Empty)
{
envelope.Context.IdentityToken = token;
}
}
}

protected partial class ServiceOutputFilter : Microsoft.Web.Services3.Security.SecureConversationServiceSendSecurityFilter
{
public override void SecureMessage(SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, MessageProtectionRequirements response)
{
if(envelope == null) throw new ArgumentNullException(StringDecoder.GetString(1539979207));
if(security == null) throw new ArgumentNullException(StringDecoder.GetString(1539978165));
if(response == null) throw new ArgumentNullException(StringDecoder.GetString(1539979822));

// Read without an actor key, matching the Set in ServiceInputFilter; if no request was validated
// in this operation, the response cannot be secured.
CorrelationState correlationState = envelope.Context.OperationState.Get<CorrelationState>();

if(correlationState == null || correlationState.Token == null)
{
throw new InvalidOperationException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539980805), new object[] { StringDecoder.GetString(1539979846) }));
}

// The request's token both signs and encrypts the response, with signature confirmation taken from
// the filter's setting.
response.Protect(envelope, security, correlationState.Token, correlationState.Token, this.RequireDerivedKeys, this.MessageProtectionOrder, this.RequireSignatureConfirmation, null, null, null);
}
}
}
}
