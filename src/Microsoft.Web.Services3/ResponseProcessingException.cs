/*
 * Carries the response envelope that was being processed when a failure occurred, with the failure
 * as the inner exception.
 */
namespace Microsoft.Web.Services3
{
	using System;

	public class ResponseProcessingException : ApplicationException
	{
		SoapEnvelope response;

		public ResponseProcessingException(string s, Exception innerException, SoapEnvelope response) : base(s, innerException)
		{
			// A response is required, so Response is never null.
			if (response == null)
			{
				throw new ArgumentNullException("response");
			}
			this.response = response;
		}

		public SoapEnvelope Response
		{
			get {return response;}
		}
	}
}
