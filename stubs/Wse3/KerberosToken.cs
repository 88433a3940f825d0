// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Tokens.KerberosToken): a Kerberos ticket for a service principal, obtained
// through System.IdentityModel (SSPI); read from a message, the service's side of the same ticket (its AP-REQ).
using System;
using System.IdentityModel.Tokens;
using System.Net;
using System.Security.Principal;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class KerberosToken : SecurityToken
    {
        public const string GssKerberosV5ApReq = "http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1#GSS_Kerberosv5_AP_REQ";
        private readonly System.IdentityModel.Tokens.SecurityToken ticket;
        private byte[] request;

        public KerberosToken(string targetPrincipal, ImpersonationLevel impersonationLevel)
        {
            if (targetPrincipal == null) throw new ArgumentNullException("targetPrincipal");
            TokenImpersonationLevel level = impersonationLevel == ImpersonationLevel.Delegation ? TokenImpersonationLevel.Delegation
                : impersonationLevel == ImpersonationLevel.Impersonation ? TokenImpersonationLevel.Impersonation : TokenImpersonationLevel.Identification;
            ticket = new KerberosRequestorSecurityToken(targetPrincipal, level, CredentialCache.DefaultNetworkCredentials, Id);
        }

        /// <summary>The token a message carries (its AP-REQ), as the service receiving it sees it.</summary>
        internal KerberosToken(byte[] apRequest, string id)
        {
            if (apRequest == null) throw new ArgumentNullException("apRequest");
            Id = id;
            request = apRequest;
            ticket = new KerberosReceiverSecurityToken(apRequest, id);
        }

        public override string TokenType { get { return GssKerberosV5ApReq; } }

        /// <summary>The AP-REQ the token is sent as.</summary>
        internal byte[] GetRequest() { return request ?? (request = ((KerberosRequestorSecurityToken)ticket).GetRequest()); }

        /// <summary>The session key the ticket shares between client and service.</summary>
        internal byte[] SessionKey
        {
            get
            {
                if (request == null) GetRequest();
                foreach (SecurityKey k in ticket.SecurityKeys)
                    if (k is SymmetricSecurityKey) return ((SymmetricSecurityKey)k).GetSymmetricKey();
                return null;
            }
        }
    }

    internal static class ImpersonationValidator
    {
        public static bool IsDefined(ImpersonationLevel level) { return Enum.IsDefined(typeof(ImpersonationLevel), level); }
    }
}
