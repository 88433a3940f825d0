// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens, .Security): the token managers the configuration names by type
// only (no member of them is called), and the WS-Security prefix.
namespace Microsoft.Web.Services3.Security.Tokens
{
    public class DerivedKeyTokenManager { }
    public class UsernameTokenManager { }
    public class KerberosTokenManager { }
    /// <summary>Its members are in 001_infrastructure/src/SecurityContextTokenManager2.cs, built once its SecureConversation types are.</summary>
    public partial class SecurityContextTokenManager { }
}

namespace Microsoft.Web.Services3.Security
{
    internal static class WSSecurity
    {
        public const string ns_prefix = "wsse";
        public const string s_WSSecurityUtilityNamespace = SoapSecurityNames.WsuNamespaceProposed;
    }
}
