/*
 * Policy assertion that filters only the client's outgoing messages. The client output filter is a
 * SoapMessageDumper built from the constructor's input document, name, stream and output document.
 * The other three filter hooks return null and add no filter.
 */
using System.IO;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

internal sealed class ClientFilterAssertion : PolicyAssertion
{
    private readonly Stream dumpStream;

    private readonly string dumpName;

    private readonly XmlDocument outputDocument;

    private readonly XmlDocument inputDocument;
    public ClientFilterAssertion(XmlDocument input, string name, Stream stream, XmlDocument output)
    {
        this.dumpName = name;
        this.dumpStream = stream;
        this.outputDocument = output;
        this.inputDocument = input;
    }

    public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
    {
        return null;
    }

    public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
    {
        // Each call creates a new dumper, but all of them share the same stream and documents.
        return new SoapMessageDumper(this.inputDocument, this.dumpName, this.dumpStream, this.outputDocument);
    }

    public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
    {
        return null;
    }

    public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
    {
        return null;
    }
}
