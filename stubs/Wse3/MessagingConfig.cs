// Stands in for WSE 3.0 (Microsoft.Web.Services3.Configuration, .Messaging.Configuration, .Messaging): the value elements of the
// <messaging> settings, with WSE's defaults, and the transports the settings name by type.
using System.Configuration;

namespace Microsoft.Web.Services3.Configuration
{
    /// <summary>An element with an enabled="true|false" attribute.</summary>
    public class EnabledAttributeElement : ConfigurationElement
    {
        public EnabledAttributeElement() { }
        public EnabledAttributeElement(bool enabled) { this["enabled"] = enabled; }
        [ConfigurationProperty("enabled", DefaultValue = true)]
        private bool Enabled { get { return (bool)this["enabled"]; } }
    }

    /// <summary>An element with a value="..." attribute.</summary>
    public class ValueAttributeElement : ConfigurationElement
    {
        [ConfigurationProperty("value")]
        private string Value { get { return (string)this["value"]; } }
        internal string GetValue() { return Value; }
    }
}

namespace Microsoft.Web.Services3.Messaging.Configuration
{
    public class AllowRedirectedResponseConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = false)]
        private bool Value { get { return (bool)this["value"]; } }
        internal bool GetAllow() { return Value; }
    }

    public class ExecutionTimeoutConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = 110)]
        private int Value { get { return (int)this["value"]; } }
        internal int GetSeconds() { return Value; }
    }

    /// <summary>The largest message in kilobytes; -1 for no limit.</summary>
    public class MaxMessageLengthConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = 4096)]
        private int Value { get { return (int)this["value"]; } }
        internal int GetKilobytesMax() { return Value; }
    }

    public class DefaultPortConfigElement : ConfigurationElement { }
    public class IdleTimeoutConfigElement : ConfigurationElement { }
}

namespace Microsoft.Web.Services3.Messaging
{
    /// <summary>SOAP over HTTP(S), the transport this program uses. It sends one-way messages by POST; it listens for none.</summary>
    public class SoapHttpTransport : ISoapTransport
    {
        public string SoapBindingTransportUri { get { return "http://schemas.xmlsoap.org/soap/http"; } }
        public ISoapInputChannel GetInputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities)
        {
            throw new System.NotSupportedException("This program does not listen for SOAP messages over HTTP.");
        }
        public ISoapOutputChannel GetOutputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities) { return new SoapHttpOutputChannel(endpoint); }
    }

    /// <summary>SOAP over WSE's TCP framing; this program sends nothing by it.</summary>
    public class SoapTcpTransport : ISoapTransport
    {
        public const string UriScheme = "soap.tcp";
        public string SoapBindingTransportUri { get { return "http://schemas.microsoft.com/wse/2003/06/tcp"; } }
        public ISoapInputChannel GetInputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities) { throw NotUsed(); }
        public ISoapOutputChannel GetOutputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities) { throw NotUsed(); }
        private static System.NotSupportedException NotUsed() { return new System.NotSupportedException("This program sends and receives nothing by soap.tcp."); }
    }
}
