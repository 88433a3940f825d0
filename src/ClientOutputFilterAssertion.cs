/*
 * Policy assertion that adds a filter only to messages a client sends, returning null for the
 * other three pipelines.
 */
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

internal sealed class ClientOutputFilterAssertion : PolicyAssertion
{
	public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
	{
		return null;
	}

	public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
	{
		return null;
	}

	public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
	{
		// Each call builds a new filter, so pipelines share no filter instance.
		return new PlainOutputFilter();
	}

	public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
	{
		return null;
	}
}
