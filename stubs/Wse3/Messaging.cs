// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging): the contract of a formatter that writes and reads SoapEnvelopes on
// streams.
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
}
