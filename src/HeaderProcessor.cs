using System.Web.Services.Protocols;

// Looks at a service request before it is deserialized (handed to PreDeserializeExtension).
internal abstract class HeaderProcessor
{
    internal abstract void alr(SoapServerMessage message);
}
