/*
 * Holds the SoapContext of the current response, in HttpContext.Items during an ASP.NET request
 * and in a per-thread field otherwise, the same way as RequestSoapContext.
 */
namespace Microsoft.Web.Services3
{
	using System;
	using System.Web;

	public sealed class ResponseSoapContext
	{
		/// <summary>
		/// Each thread has its own slot, so outside ASP.NET a value set on one thread is not
		/// visible on another.
		/// </summary>
		[ThreadStatic]
		static SoapContext current = null;

		static ResponseSoapContext()
		{
		}

		public static SoapContext Current
		{
			get 
			{
				if (HttpContext.Current != null)
				{
					return HttpContext.Current.Items[StringDecryptor.ResolveString(1891774449)] as SoapContext;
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
					HttpContext.Current.Items[StringDecryptor.ResolveString(1891774449)] = value;
				}
				else
				{
					current = value; 
				}
			}
		}
	}
}
