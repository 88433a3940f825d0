// Stands in for WSE 3.0 (Microsoft.Web.Services3.Referral): the list of URIs a referral's If invalidates, the referral namespace,
// Via's constructor; WSE's URI check and the base of its SOAP headers.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3.Referral
{
    public class UriList : Collection<Uri> { }

    internal static class WSReferral
    {
        public const string ns_prefix = "r", REFERRAL_NAMESPACE_URI = "http://schemas.xmlsoap.org/ws/2001/10/referral";
    }

    public partial class Via
    {
        public Via(Uri value) { Value = value; }
    }
}

namespace Microsoft.Web.Services3
{
    internal static class UriUtility
    {
        public static bool IsAbsolute(Uri uri) { return uri.IsAbsoluteUri; }
    }

    /// <summary>A SOAP header WSE writes and reads itself.</summary>
    public abstract class WSESoapHeader : System.Web.Services.Protocols.SoapHeader { }
}
