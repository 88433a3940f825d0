internal sealed partial class SecurityPolicy : Microsoft.Web.Services3.Design.Policy {
    /// <summary>
    /// Built on the first GetInstance call and returned by every later call.
    /// </summary>
    private static SecurityPolicy instance;
    public static SecurityPolicy GetInstance() {
        if (instance == null) {
            instance = new SecurityPolicy();
        }
        return instance;
    }
    private sealed partial class SecurityAssertion : Microsoft.Web.Services3.Design.SecurityPolicyAssertion {
        /// <summary>
        /// Like the outer policy, the assertion is built once on first request and then reused.
        /// </summary>
        private static SecurityAssertion instance;
        public static SecurityAssertion GetInstance() {
            if (instance == null) {
                instance = new SecurityAssertion();
            }
            return instance;
        }
        /// <summary>
        /// Each factory method builds a new filter bound to this assertion, one for each direction:
        /// client input, client output, service input and service output.
        /// </summary>
        public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context) {
            return new ClientReceiveFilter(this);
        }
        public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context) {
            return new ClientSendFilter(this);
        }
        public override Microsoft.Web.Services3.SoapFilter CreateServiceInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context) {
            return new ServiceReceiveFilter(this);
        }
        public override Microsoft.Web.Services3.SoapFilter CreateServiceOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context) {
            return new ServiceSendFilter(this);
        }
        internal sealed partial class ClientSendFilter : Microsoft.Web.Services3.Security.SecureConversationClientSendSecurityFilter {
            /// <summary>
            /// Securing an outgoing client message always throws InvalidOperationException, built
            /// by formatting a resource message, so any client send that reaches this filter fails.
            /// </summary>
            public override void SecureMessage(Microsoft.Web.Services3.SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, Microsoft.Web.Services3.Design.MessageProtectionRequirements requirements) {
                throw new System.InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862056910)));
            }
        }
        internal sealed partial class ServiceSendFilter : Microsoft.Web.Services3.Security.SecureConversationServiceSendSecurityFilter {
            /// <summary>
            /// Securing an outgoing service message always throws, with the same resource message
            /// that service-side validation uses.
            /// </summary>
            public override void SecureMessage(Microsoft.Web.Services3.SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, Microsoft.Web.Services3.Design.MessageProtectionRequirements requirements) {
                throw new System.InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862056896)));
            }
        }
        internal sealed partial class ServiceReceiveFilter : Microsoft.Web.Services3.Security.SecureConversationServiceReceiveSecurityFilter {
            /// <summary>
            /// Validating an incoming service message always throws, so the service side accepts
            /// nothing through this filter.
            /// </summary>
            public override void ValidateMessageSecurity(Microsoft.Web.Services3.SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, Microsoft.Web.Services3.Design.MessageProtectionRequirements requirements) {
                throw new System.InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862056896)));
            }
        }
        internal sealed partial class ClientReceiveFilter : Microsoft.Web.Services3.Security.SecureConversationClientReceiveSecurityFilter {
            /// <summary>
            /// The client receive filter throws both when asked for unattached tokens and when
            /// validating. Both use the same resource message as the client send filter.
            /// </summary>
            public override System.Collections.Generic.IEnumerable<Microsoft.Web.Services3.Security.Tokens.SecurityToken> GetUnattachedTokensCore(Microsoft.Web.Services3.SoapContext context) {
                throw new System.InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862056910)));
            }
            public override void ValidateMessageSecurity(Microsoft.Web.Services3.SoapEnvelope envelope, Microsoft.Web.Services3.Security.Security security, Microsoft.Web.Services3.Design.MessageProtectionRequirements requirements) {
                throw new System.InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862056910)));
            }
        }
    }
}
