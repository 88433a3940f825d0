/*
 * Marks a method with the SOAP action it handles, which is required and non-null at construction,
 * plus an optional response action and unique method name that can only be set to non-null values.
 */
using System.Web.Services.Protocols;
namespace Microsoft.Web.Services3.Messaging
{
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class SoapMethodAttribute : System.Attribute
	{
		private string _soapAction;
		private string _responseAction;
		private string _uniqueMethodName;
		public SoapMethodAttribute(string soapAction)
		{
			if (soapAction == null)
			{
				throw new System.ArgumentNullException("soapAction");
			}
			_soapAction = soapAction;
		}
		public string SoapAction
		{
			get
			{
				return _soapAction;
			}
		}
		public string ResponseAction
		{
			get
			{
				return _responseAction;
			}
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException("value");
				}
				_responseAction = value;
			}
		}
		public string UniqueMethodName
		{
			get
			{
				return _uniqueMethodName;
			}
			set
			{
				// Unlike ResponseAction, an empty string is rejected here too, and it is reported
				// as ArgumentNullException.
				if (value == null || value.Length == 0)
				{
					throw new System.ArgumentNullException("value");
				}
				_uniqueMethodName = value;
			}
		}
	}
}
