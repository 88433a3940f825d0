// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Kerberos): the namespace the configuration classes import.
namespace Microsoft.Web.Services3.Security.Kerberos { }
