/*
 * Holds the SoapContext of the current request. Inside an ASP.NET request it is stored in
 * HttpContext.Items under a fixed key, so it lasts for that request only; elsewhere it is kept in
 * a per-thread field.
 */
namespace Microsoft.Web.Services3
{
	using System;
	using System.Security;
	using Microsoft.Web.Services3.Security.Tokens;
	using Microsoft.Web.Services3.Security;
	using Microsoft.Web.Services3.Attachments;
	using Microsoft.Web.Services3.Referral;
	using System.Web;

	public sealed class RequestSoapContext
	{
		/// <summary>
		/// ThreadStatic gives each thread its own slot, so threads outside ASP.NET never see one
		/// another's context.
		/// </summary>
		[ThreadStatic]
		static SoapContext current = null;

		static RequestSoapContext()
		{
		}

		public static SoapContext Current
		{
			get 
			{
				// Both getter and setter take the same branch, so a value set inside a request is
				// read back from that request's items.
				if (HttpContext.Current != null)
				{
					return HttpContext.Current.Items[StringDecryptor.ResolveString(1891773466)] as SoapContext;
				}
				else
				{
					return current; 
				}
			}
			set 
			{
				if (HttpContext.Current != null)
				{
					HttpContext.Current.Items[StringDecryptor.ResolveString(1891773466)] = value;
				}
				else
				{
					current = value; 
				}
			}
		}
	}
}
