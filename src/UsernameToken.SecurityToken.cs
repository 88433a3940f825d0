// The wsse:UsernameToken is a security token of a message's security header.
internal sealed partial class UsernameToken : Microsoft.Web.Services3.Security.Tokens.SecurityToken
{
	public override string TokenType
	{
		get { return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#UsernameToken"; }
	}
}
