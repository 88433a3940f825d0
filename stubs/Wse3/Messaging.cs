// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging): the contract of a formatter that writes and reads SoapEnvelopes on
// streams; the transport contract and MTOM modes the messaging configuration names; the actor attribute of a SOAP service class.
using System.IO;
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3.Messaging
{
    public interface ISoapFormatter
    {
        string GetContentType(SoapProtocolVersion version);
        bool MatchContentType(string contentType);
        void Serialize(SoapEnvelope envelope, Stream stream);
        SoapEnvelope Deserialize(Stream stream);
    }

    /// <summary>A transport for a URI scheme.</summary>
    public interface ISoapTransport
    {
        string SoapBindingTransportUri { get; }
    }

    public enum MtomSendMode { Off, On }
    public enum MtomReceiveMode { Never, Optional, Always }

    /// <summary>[SoapActor("uri")] on a SOAP service class: the actor URI the service answers as.</summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class SoapActorAttribute : System.Attribute
    {
        private readonly System.Uri actor;
        public SoapActorAttribute(string actor) { this.actor = actor == null ? null : new System.Uri(actor, System.UriKind.RelativeOrAbsolute); }
        public System.Uri Actor { get { return actor; } }
    }
}
