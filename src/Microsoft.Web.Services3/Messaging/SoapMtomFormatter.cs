/*
 * Reads and writes SOAP envelopes as MTOM/XOP MIME packages. Serialize writes the MIME-Version and
 * Content-Type headers, built from a fresh boundary, a start content ID and the envelope's content
 * type. It then hands the same boundary and start ID to SerializeMessage, so the package body
 * matches the headers. Deserialize reads the root part headers, checks them and passes the body
 * stream to DeserializeMessage, which loads the envelope from the XOP package in two steps.
 */
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
namespace Microsoft.Web.Services3.Messaging
{
	public sealed partial class SoapMtomFormatter : ISoapFormatter
	{
		bool ISoapFormatter.MatchContentType(string contentType)
		{
			return ContentIdHelper.MatchesContentType(contentType);
		}
		void ISoapFormatter.Serialize(SoapEnvelope envelope, System.IO.Stream stream)
		{
			// The boundary and start ID must be the same ones given to SaveToXopPackage below, or
			// the header would not describe the body.
			string boundary = ContentIdHelper.GenerateMimeBoundary();
			string start = ContentIdHelper.GenerateContentID(0);
			string contentType = envelope.Context.ContentType;
			string uri = ContentIdHelper.CreateMtomContentType(boundary, start, contentType);
			string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "MIME-Version: {0}\r\n", new object[] { "1.0" });
			string s2 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Content-Type: {0}\r\n", new object[]
			{
				uri
			});
			SoapMtomFormatter.WriteString(stream, s, System.Text.Encoding.UTF8);
			SoapMtomFormatter.WriteString(stream, s2, System.Text.Encoding.UTF8);
			this.SerializeMessage(stream, envelope, boundary, start);
		}
		private static void WriteString(System.IO.Stream stream, string s, System.Text.Encoding e)
		{
			byte[] bytes = e.GetBytes(s);
			stream.Write(bytes, 0, bytes.Length);
		}
		SoapEnvelope ISoapFormatter.Deserialize(System.IO.Stream stream)
		{
			HeaderStreamReader partReader = new HeaderStreamReader(stream);
			NamedItemCollection rootPart = partReader.ReadHeaders();
			HeaderEntry header = rootPart.GetQuinary();
			HeaderEntry header2 = rootPart.GetQuaternary();
			// Rejects the package unless this header exists and equals SoapHelper.MtomContentType
			// exactly, using an ordinal string comparison.
			if (header == null || header.GetValue() != SoapHelper.MtomContentType)
			{
				throw new System.ApplicationException(LocalizedStrings.GetString("Xop_ContentTypeNotFoundInRootPart"));
			}
			if (header2 == null)
			{
				throw new System.ApplicationException(LocalizedStrings.GetFormattedString("Xop_NamedHeaderNotFoundInRootPart", new object[]
				{
					"Content-ID"
				}));
			}
			// The value from the second header checked above is passed on as the content type for
			// loading.
			return this.DeserializeMessage(partReader.TakeBodyStream(), header2.GetValue());
		}
		public SoapEnvelope DeserializeMessage(System.IO.Stream stream, string contentType)
		{
			SoapEnvelope soapEnvelope = new SoapEnvelope(SoapProtocolVersion.Default, null, true);
			// LoadFromXopPackage returns a content type, which is stored in the envelope context
			// before CompleteLoadFromXopPackage finishes the load.
			string contentType2 = soapEnvelope.LoadFromXopPackage(contentType, stream);
			soapEnvelope.Context.SetContentType(contentType2);
			soapEnvelope.CompleteLoadFromXopPackage(true);
			return soapEnvelope;
		}
		public void SerializeMessage(System.IO.Stream stream, SoapEnvelope envelope, string mimeBoundary, string startId)
		{
			if (envelope == null)
			{
				throw new System.ArgumentNullException("envelope");
			}
			if (stream == null)
			{
				throw new System.ArgumentNullException("stream");
			}
			envelope.SaveToXopPackage(stream, envelope.Context.ContentType, mimeBoundary, startId);
			stream.Flush();
		}
	}
}
