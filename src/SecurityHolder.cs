/*
 * Wraps a WSE Security object, rejects null with ArgumentNullException at construction, and
 * returns the same instance from GetSecurity.
 */
using System;

internal sealed class SecurityHolder
{
	private Microsoft.Web.Services3.Security.Security security;

	public SecurityHolder (Microsoft.Web.Services3.Security.Security security)
	{
		if (security == null)
			throw new ArgumentNullException (StringDecryptor.GetString (-1958895397));
		this.security = security;
	}

	public Microsoft.Web.Services3.Security.Security GetSecurity ()
	{
		return this.security;
	}
}
