/// <summary>What PreDeserializeExtension hands a server message to before it is deserialized; its creator supplies the processing.</summary>
internal abstract class HeaderProcessor
{
    internal abstract void alr(System.Web.Services.Protocols.SoapServerMessage message);
}
