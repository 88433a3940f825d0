/*
 * A security policy assertion that attaches a SoapBodyCaptureFilter to outgoing client messages
 * only; the other three filter hooks return null.
 */
using System.Xml;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

internal sealed class DocumentFilterAssertion : SecurityPolicyAssertion
{
	private readonly XmlDocument policyDoc;

	public DocumentFilterAssertion(XmlDocument doc)
	{
		this.policyDoc = doc;
	}

	public override SoapFilter CreateClientInputFilter (
		FilterCreationContext context)
	{
		return null; //no filter here
	}

	public override SoapFilter CreateClientOutputFilter (
		FilterCreationContext context)
	{
		// A new filter is created on each call, but every one is given the same policyDoc instance
		// that was passed to the constructor.
		return new SoapBodyCaptureFilter (this.policyDoc);
	}

	public override SoapFilter CreateServiceInputFilter (
		FilterCreationContext context)
	{
		return null; //no filter here
	}

	public override SoapFilter CreateServiceOutputFilter (
		FilterCreationContext context)
	{
		return null; // no filter here
	}
}
