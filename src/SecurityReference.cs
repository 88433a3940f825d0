/*
 * Holds a Security header, rejecting null at construction, so GetSecurity never returns null.
 */
using System;
using Microsoft.Web.Services3.Security;

internal sealed class SecurityReference
{
	private Security security;

	public SecurityReference(Security security)
	{
		if (security == null)
		{
			throw new ArgumentNullException(ResourceStrings.GetString(862036960));
		}
		this.security = security;
	}

	public Security GetSecurity()
	{
		return security;
	}
}
