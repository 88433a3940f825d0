using Microsoft.Web.Services3;

/// <summary>A filter that changes the message it is given and lets it go on.</summary>
internal abstract class SoapFilterBase
{
    public abstract void ProcessMessage(SoapEnvelope envelope);
}
