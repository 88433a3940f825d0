using System;
using System.Xml;
using Microsoft.Web.Services3;

// Works on an incoming envelope's headers (SecurityHeaderProcessor reads the wsse:Security one).
internal abstract class SoapEnvelopeProcessor
{
    public abstract void ProcessRequest(SoapEnvelope envelope);

    // A header is for this node when it names no actor, the next one, or the context's actor.
    protected static bool IsTargetedHeader(XmlElement header, SoapContext context)
    {
        if (header == null)
            throw new ArgumentNullException("header");
        SoapEnvelope envelope = header.OwnerDocument as SoapEnvelope;
        Soap soap = envelope != null ? envelope.CurrentSoap : SoapHelper.DefaultSoap;
        string actor = header.GetAttribute(soap.AttributeNameActor, soap.NamespaceURI);
        return actor.Length == 0 || actor == soap.ActorNext || (context != null && context.Actor != null && actor == context.Actor.ToString());
    }
}
