// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging): the contract of a formatter that writes and reads SoapEnvelopes on
// streams; the channel and transport contracts and MTOM modes the messaging configuration names; the actor and service attributes of a SOAP service class.
using System.IO;
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3.Messaging
{
    public interface ISoapFormatter
    {
        bool MatchContentType(string contentType);
        void Serialize(SoapEnvelope envelope, Stream stream);
        SoapEnvelope Deserialize(Stream stream);
    }

    /// <summary>A channel messages are sent or received on; it says when it has been closed.</summary>
    public abstract class SoapChannel
    {
        public abstract bool IsClosed { get; }
    }

    /// <summary>A channel that sends to a remote endpoint.</summary>
    public interface ISoapOutputChannel : ISoapChannel
    {
        Addressing.EndpointReference RemoteEndpoint { get; }
    }

    /// <summary>A channel that receives for a local endpoint.</summary>
    public interface ISoapInputChannel : ISoapChannel
    {
        Addressing.EndpointReference LocalEndpoint { get; }
    }

    /// <summary>An input channel; the transport hands it the messages sent to its endpoint.</summary>
    public abstract class SoapInputChannel : SoapChannel, ISoapInputChannel
    {
        public abstract Addressing.EndpointReference LocalEndpoint { get; }
        public abstract void Enqueue(SoapEnvelope message);
    }

    /// <summary>The input channels of a transport, by the address of their endpoint.</summary>
    public class SoapInputChannelCollection
    {
        private readonly System.Collections.Specialized.HybridDictionary channels = new System.Collections.Specialized.HybridDictionary();
        public object SyncRoot { get { return channels.SyncRoot; } }
        public System.Collections.IEnumerator GetEnumerator(System.Uri address)
        {
            System.Collections.ArrayList list = channels[address] as System.Collections.ArrayList;
            return (list ?? new System.Collections.ArrayList()).GetEnumerator();
        }
    }

    public enum SoapChannelCapabilities { None }

    /// <summary>A transport for a URI scheme.</summary>
    public interface ISoapTransport
    {
        string SoapBindingTransportUri { get; }
        ISoapInputChannel GetInputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities);
        ISoapOutputChannel GetOutputChannel(Addressing.EndpointReference endpoint, SoapChannelCapabilities capabilities);
    }

    public enum MtomSendMode { Off, On }
    public enum MtomReceiveMode { Never, Optional, Always }

    /// <summary>[SoapService] on a SOAP service class: the namespace of its messages.</summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class SoapServiceAttribute : System.Attribute
    {
        public string TargetNamespace { get; set; }
    }

    /// <summary>[SoapActor("uri")] on a SOAP service class: the actor URI the service answers as.</summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class SoapActorAttribute : System.Attribute
    {
        private readonly System.Uri actor;
        public SoapActorAttribute(string actor) { this.actor = actor == null ? null : new System.Uri(actor, System.UriKind.RelativeOrAbsolute); }
        public System.Uri Actor { get { return actor; } }
    }
}
