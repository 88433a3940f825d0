namespace Microsoft.Web.Services3.Security.Tokens
{
	/// <summary>
	/// Defines how a password associated with username should be sent in the username token.
	/// </summary>
	public enum PasswordOption
	{
		/// <summary>
		/// Specifies no password should be sent.
		/// </summary>
		SendNone,
		/// <summary>
		/// Specifies the password be sent hashed.
		/// </summary>
		SendHashed,
		/// <summary>
		/// Specifies the password be sent as text. This option is the least safe.
		/// </summary>
		SendPlainText
	}
}
