// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens, .Security): the token managers the configuration names by type
// only (no member of them is called), the security filters of the SecurityContextTokenManager's requests to a token issuer, and the WS-Security prefix.
using System.Collections.Generic;
using Microsoft.Web.Services3.Design;
namespace Microsoft.Web.Services3.Security.Tokens
{
    public class DerivedKeyTokenManager { }
    public class UsernameTokenManager { }
    public class KerberosTokenManager { }
    public partial class SecurityContextTokenManager
    {
        /// <summary>A request about a token (its cancelling) is signed, and its body encrypted, with that token (kept in the operation
        /// state), as its answer must be.</summary>
        private sealed partial class SecureConversationPolicy
        {
            internal sealed partial class ClientSendFilter
            {
                public ClientSendFilter(SecurityPolicyAssertion assertion) : base(assertion) { }
                public override void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements request)
                {
                    SecurityContextToken token = TokenOf(envelope);
                    WsSecurity.Header(envelope, true).AppendChild(token.GetXml(envelope));
                    request.Protect(envelope, security, token, token, RequireDerivedKeys, MessageProtectionOrder, false, null, null, null);
                }
            }

            internal sealed partial class ClientReceiveFilter
            {
                public ClientReceiveFilter(SecurityPolicyAssertion assertion) : base(assertion) { }
                public override IEnumerable<SecurityToken> GetUnattachedTokensCore(SoapContext context) { return new SecurityToken[] { TokenOf(context.Envelope) }; }
                public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements response)
                {
                    if (!response.AreRequirementsSatisfied(this, envelope, security, RequireDerivedKeys, MessageProtectionOrder, RequireSignatureConfirmation,
                        typeof(SecurityContextToken), typeof(SecurityContextToken), null, TokenOf(envelope)))
                        throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
                }
            }

            private static SecurityContextToken TokenOf(SoapEnvelope envelope)
            {
                SecurityContextToken token = envelope.Context.OperationState.Get<SecurityContextToken>();
                if (token == null) throw new SecurityFault(SecurityFault.SecurityTokenUnavailableMessage, SecurityFault.SecurityTokenUnavailableCode);
                return token;
            }
        }
    }
}

namespace Microsoft.Web.Services3.Security
{
    internal static class WSSecurity
    {
        public const string ns_prefix = "wsse";
        public const string s_WSSecurityUtilityNamespace = SoapSecurityNames.WsuNamespaceProposed;
    }
}
