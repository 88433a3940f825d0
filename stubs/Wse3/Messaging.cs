// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging): the contract of a formatter that writes and reads SoapEnvelopes on
// streams; the transport contract and MTOM modes the messaging configuration names.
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
}
