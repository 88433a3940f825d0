// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens.KerberosToken): a Kerberos ticket for a service principal, obtained
// through System.IdentityModel (SSPI).
using System;
using System.IdentityModel.Tokens;
using System.Net;
using System.Security.Principal;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class KerberosToken : SecurityToken
    {
        public const string GssKerberosV5ApReq = "http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1#GSS_Kerberosv5_AP_REQ";
        private readonly KerberosRequestorSecurityToken ticket;

        public KerberosToken(string targetPrincipal, ImpersonationLevel impersonationLevel)
        {
            if (targetPrincipal == null) throw new ArgumentNullException("targetPrincipal");
            TokenImpersonationLevel level = impersonationLevel == ImpersonationLevel.Delegation ? TokenImpersonationLevel.Delegation
                : impersonationLevel == ImpersonationLevel.Impersonation ? TokenImpersonationLevel.Impersonation : TokenImpersonationLevel.Identification;
            ticket = new KerberosRequestorSecurityToken(targetPrincipal, level, CredentialCache.DefaultNetworkCredentials, Id);
        }

        public override string TokenType { get { return GssKerberosV5ApReq; } }
    }

    internal static class ImpersonationValidator
    {
        public static bool IsDefined(ImpersonationLevel level) { return Enum.IsDefined(typeof(ImpersonationLevel), level); }
    }
}
