/// <summary>The ActorInfo of a web service class that also gives its ASP.NET SOAP description (methods, namespace, encoding).</summary>
internal class ServiceTypeProvider : ActorInfo
{
    private System.Web.Services.Protocols.SoapServerType serverType;

    public ServiceTypeProvider(System.Type type) : base(type) { }

    public System.Web.Services.Protocols.SoapServerType GetServerType()
    {
        return serverType ?? (serverType = new System.Web.Services.Protocols.SoapServerType(GetTargetType(), System.Web.Services.Configuration.WebServiceProtocols.AnyHttpSoap));
    }
}
