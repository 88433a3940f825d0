/*
 * Reads and writes SOAP envelopes as plain XML, matching content types through SoapHelper and
 * delegating to the SoapEnvelope Load and Save methods.
 */
using System.IO;
using System.Web.Services.Protocols;
namespace Microsoft.Web.Services3.Messaging
{
	public sealed class SoapPlainFormatter : ISoapFormatter
	{
		public string GetContentType(SoapProtocolVersion version)
		{
			return SoapHelper.GetContentType(version);
		}
		bool ISoapFormatter.MatchContentType(string contentType)
		{
			return SoapHelper.IsSoapContentType(contentType);
		}
		void ISoapFormatter.Serialize(SoapEnvelope envelope, System.IO.Stream stream)
		{
			if (envelope == null)
			{
				throw new System.ArgumentNullException("envelope");
			}
			if (stream == null)
			{
				throw new System.ArgumentNullException("stream");
			}
			envelope.Save(stream);
			// Flushed so the saved envelope reaches the underlying stream before the method
			// returns.
			stream.Flush();
		}
		SoapEnvelope ISoapFormatter.Deserialize(System.IO.Stream stream)
		{
			if (stream == null)
			{
				throw new System.ArgumentNullException("stream");
			}
			SoapEnvelope soapEnvelope = new SoapEnvelope();
			soapEnvelope.Load(stream);
			return soapEnvelope;
		}
	}
}
