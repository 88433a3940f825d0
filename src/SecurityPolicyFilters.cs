/// <summary>The policy holds its one assertion; each filter is made for that assertion.</summary>
internal sealed partial class SecurityPolicy {
    private SecurityPolicy() {
        Assertions.Add(SecurityAssertion.GetInstance());
    }
    private sealed partial class SecurityAssertion {
        internal sealed partial class ClientSendFilter {
            public ClientSendFilter(SecurityAssertion assertion) : base(assertion) {
            }
        }
        internal sealed partial class ServiceSendFilter {
            public ServiceSendFilter(SecurityAssertion assertion) : base(assertion) {
            }
        }
        internal sealed partial class ServiceReceiveFilter {
            public ServiceReceiveFilter(SecurityAssertion assertion) : base(assertion) {
            }
        }
        internal sealed partial class ClientReceiveFilter {
            public ClientReceiveFilter(SecurityAssertion assertion) : base(assertion) {
            }
        }
    }
}
