/*
 * Whether a password is sent not at all, hashed, or in plain text.
 */
namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }
}
