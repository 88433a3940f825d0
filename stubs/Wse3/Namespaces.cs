// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Kerberos, .Attachments): namespaces the files import but use no type of.
namespace Microsoft.Web.Services3.Security.Kerberos { }
namespace Microsoft.Web.Services3.Attachments { }
