// Stands in for WSE 3.0 (Microsoft.Web.Services3.Configuration, .Diagnostics): the settings WSE read from <microsoft.web.services3>;
// here they keep WSE's defaults and may be set in code.
using System.Threading;
using Microsoft.Web.Services3.Diagnostics;

namespace Microsoft.Web.Services3.Configuration
{
    public sealed class WebServicesConfiguration
    {
        private static readonly DiagnosticsConfiguration diagnostics = new DiagnosticsConfiguration();
        public static DiagnosticsConfiguration DiagnosticsConfiguration { get { return diagnostics; } }
        private static readonly Microsoft.Web.Services3.Security.Configuration.SecurityConfiguration security = new Microsoft.Web.Services3.Security.Configuration.SecurityConfiguration();
        /// <summary>The &lt;security&gt; settings; WSE's defaults, as no configuration file is read.</summary>
        public static Microsoft.Web.Services3.Security.Configuration.SecurityConfiguration SecurityConfiguration { get { return security; } }
        private static readonly Microsoft.Web.Services3.Messaging.Configuration.MessagingConfiguration messaging = new Microsoft.Web.Services3.Messaging.Configuration.MessagingConfiguration();
        /// <summary>The &lt;messaging&gt; settings, WSE's defaults.</summary>
        public static Microsoft.Web.Services3.Messaging.Configuration.MessagingConfiguration MessagingConfiguration { get { return messaging; } }
    }
}

namespace Microsoft.Web.Services3.Diagnostics
{
    public sealed class DiagnosticsConfiguration
    {
        private readonly ReaderWriterLock inputLock = new ReaderWriterLock();
        /// <summary>Whether messages are traced; off unless set.</summary>
        public bool TraceEnabled { get; set; }
        /// <summary>The trace file; null for WSE's default name.</summary>
        public string InputFileName { get; set; }
        /// <summary>Whether faults carry the whole exception; off unless set.</summary>
        public bool SendDetailedErrors { get; set; }
        public ReaderWriterLock InputLock { get { return inputLock; } }
    }
}

namespace Microsoft.Web.Services3.Diagnostics
{
    /// <summary>WSE's event log writer; the entries go to System.Diagnostics.Trace.</summary>
    internal static class EventLog
    {
        public static void WriteWarning(string message) { System.Diagnostics.Trace.TraceWarning(message); }
        public static void WriteError(string message) { System.Diagnostics.Trace.TraceError(message); }
        public static void WriteLog(System.Exception exception) { System.Diagnostics.Trace.TraceError(exception.ToString()); }
    }
}
