// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.SecureConversation*SecurityFilter): the security filters of a secure
// conversation's assertion. Each hands the message and its Security header to the derived filter with the protection the message
// needs (WSE's defaults: signed headers and body, encrypted body).
using System.Collections.Generic;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    public abstract class SecureConversationClientSendSecurityFilter : SendSecurityFilter
    {
        protected SecureConversationClientSendSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, true) { }
        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);
        public override void SecureMessage(SoapEnvelope envelope, Security security) { SecureMessage(envelope, security, new MessageProtectionRequirements()); }
    }

    public abstract class SecureConversationServiceSendSecurityFilter : SendSecurityFilter
    {
        protected SecureConversationServiceSendSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, false) { }
        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);
        public override void SecureMessage(SoapEnvelope envelope, Security security) { SecureMessage(envelope, security, new MessageProtectionRequirements()); }
    }

    public abstract class SecureConversationClientReceiveSecurityFilter : ReceiveSecurityFilter
    {
        protected SecureConversationClientReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, true) { }
        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);
        public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) { ValidateMessageSecurity(envelope, security, new MessageProtectionRequirements()); }

        /// <summary>The conversation's tokens, not carried in the response, that may decrypt it.</summary>
        public virtual IEnumerable<SecurityToken> GetUnattachedTokensCore(SoapContext context) { return new SecurityToken[0]; }
        public override IEnumerable<SecurityToken> GetDecryptionTokens() { return GetUnattachedTokensCore(SoapContext.Current); }
    }

    public abstract class SecureConversationServiceReceiveSecurityFilter : ReceiveSecurityFilter
    {
        protected SecureConversationServiceReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, false) { }
        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);
        public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) { ValidateMessageSecurity(envelope, security, new MessageProtectionRequirements()); }
    }
}
