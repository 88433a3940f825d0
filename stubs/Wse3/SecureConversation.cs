// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.SecureConversation*SecurityFilter): the security filters of a secure
// conversation's assertion. Each hands the message and its Security header to the derived filter with the protection its assertion
// asks for the message (by the operation's action: request, response or fault), and carries the assertion's settings.
using System;
using System.Collections.Generic;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    internal static class ConversationRequirements
    {
        public static SecurityPolicyAssertion Check(SecurityPolicyAssertion parent) { if (parent == null) throw new ArgumentNullException("parentAssertion"); return parent; }

        public static MessageProtectionRequirements For(SecurityPolicyAssertion parent, SoapEnvelope envelope, bool request)
        {
            OperationProtectionRequirements operation = parent.Protection.GetOperationRequirements(envelope);
            if (request) return operation.Request;
            bool fault = envelope.Body != null && envelope.Body.SelectSingleNode("*[local-name()='Fault' and namespace-uri()='" + envelope.Envelope.NamespaceURI + "']") != null;
            return fault ? operation.Fault : operation.Response;
        }

        public static string ServiceActor(string actor, Soap soap) { if (soap == null) throw new ArgumentNullException("soap"); return actor; }
    }

    public abstract class SecureConversationClientSendSecurityFilter : SendSecurityFilter
    {
        private readonly SecurityPolicyAssertion parent;
        protected SecureConversationClientSendSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, true) { parent = ConversationRequirements.Check(parentAssertion); }
        public bool RequireDerivedKeys { get { return parent.RequireDerivedKeys; } }
        public MessageProtectionOrder MessageProtectionOrder { get { return parent.MessageProtectionOrder; } }
        /// <summary>The actor the filter secures messages for; empty for the ultimate receiver.</summary>
        public string GetServiceActor(Soap soap) { return ConversationRequirements.ServiceActor(string.Empty, soap); }
        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);
        public override void SecureMessage(SoapEnvelope envelope, Security security) { SecureMessage(envelope, security, ConversationRequirements.For(parent, envelope, true)); }
    }

    public abstract class SecureConversationServiceSendSecurityFilter : SendSecurityFilter
    {
        private readonly SecurityPolicyAssertion parent;
        protected SecureConversationServiceSendSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, false) { parent = ConversationRequirements.Check(parentAssertion); }
        public bool RequireDerivedKeys { get { return parent.RequireDerivedKeys; } }
        public MessageProtectionOrder MessageProtectionOrder { get { return parent.MessageProtectionOrder; } }
        public bool RequireSignatureConfirmation { get { return parent.RequireSignatureConfirmation; } }
        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);
        public override void SecureMessage(SoapEnvelope envelope, Security security) { SecureMessage(envelope, security, ConversationRequirements.For(parent, envelope, false)); }
    }

    public abstract class SecureConversationClientReceiveSecurityFilter : ReceiveSecurityFilter
    {
        private readonly SecurityPolicyAssertion parent;
        [ThreadStatic] private static SoapContext receiving;
        protected SecureConversationClientReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, true) { parent = ConversationRequirements.Check(parentAssertion); }
        public bool RequireDerivedKeys { get { return parent.RequireDerivedKeys; } }
        public MessageProtectionOrder MessageProtectionOrder { get { return parent.MessageProtectionOrder; } }
        public bool RequireSignatureConfirmation { get { return parent.RequireSignatureConfirmation; } }
        public string GetServiceActor(Soap soap) { return ConversationRequirements.ServiceActor(string.Empty, soap); }
        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);
        public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) { ValidateMessageSecurity(envelope, security, ConversationRequirements.For(parent, envelope, false)); }

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            receiving = envelope.Context;
            try { return base.ProcessMessage(envelope); } finally { receiving = null; }
        }

        /// <summary>The conversation's tokens, not carried in the response, that may decrypt it.</summary>
        public virtual IEnumerable<SecurityToken> GetUnattachedTokensCore(SoapContext context) { return new SecurityToken[0]; }
        public override IEnumerable<SecurityToken> GetDecryptionTokens() { return GetUnattachedTokensCore(receiving ?? SoapContext.Current); }
    }

    public abstract class SecureConversationServiceReceiveSecurityFilter : ReceiveSecurityFilter
    {
        private readonly SecurityPolicyAssertion parent;
        protected SecureConversationServiceReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion) : base(null, false) { parent = ConversationRequirements.Check(parentAssertion); }
        public bool RequireDerivedKeys { get { return parent.RequireDerivedKeys; } }
        public MessageProtectionOrder MessageProtectionOrder { get { return parent.MessageProtectionOrder; } }
        public string GetServiceActor(Soap soap) { return ConversationRequirements.ServiceActor(string.Empty, soap); }
        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);
        public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security) { ValidateMessageSecurity(envelope, security, ConversationRequirements.For(parent, envelope, true)); }
    }
}
