using System.Reflection;

namespace BrimeTra
{
    internal static class TransmitterInfo
    {
        // HTTP user agent of the transmitter: its assembly name and version.
        internal static readonly string UserAgentName = typeof(TransmitterInfo).Assembly.GetName().Name + "/" + typeof(TransmitterInfo).Assembly.GetName().Version;
    }
}
