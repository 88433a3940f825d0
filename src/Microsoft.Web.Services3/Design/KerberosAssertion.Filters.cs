using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Design
{
public partial class KerberosAssertion
{
/// <summary>
/// The Kerberos token of a request, kept in the operation state to secure and check the response with.
/// </summary>
private sealed class CorrelationState
{
private readonly KerberosToken token;

public CorrelationState(KerberosToken token) { this.token = token; }

public KerberosToken Token { get { return this.token; } }
}

protected partial class ClientInputFilter
{
public ClientInputFilter(KerberosAssertion assertion) : base(assertion) { }
}

protected partial class ServiceInputFilter
{
public ServiceInputFilter(KerberosAssertion assertion) : base(assertion) { }
}

protected partial class ServiceOutputFilter
{
public ServiceOutputFilter(KerberosAssertion assertion) : base(assertion) { }
}
}
}
