/*
 * Loads the WS-Security header of an incoming SOAP envelope into the context's Security object,
 * then removes that header element from the envelope. An envelope without a header is left
 * untouched. If the operation state holds a SecurityHolder, its security becomes the request
 * security. Otherwise the context's current security is stored in a new holder.
 */
using System;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;

internal sealed class SecurityHeaderProcessor : SoapEnvelopeProcessor
{
    public override void ProcessRequest(SoapEnvelope envelope)
    {
        if (envelope == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891767242));
        }

        if (envelope.Header == null)
        {
            return;
        }

        Microsoft.Web.Services3.Security.Security security = envelope.Context.Security;
        SecurityHolder holder = envelope.Context.OperationState.Get<SecurityHolder>();
        if (holder != null)
        {
            security.RequestSecurity = holder.GetSecurity();
        }
        else
        {
            envelope.Context.OperationState.Set<SecurityHolder>(new SecurityHolder(security));
        }

        XmlElement securityHeader = null;
        // Scans every child element, and only one may match the security name and namespace and be
        // accepted by IsTargetedHeader. A second match, or a SecurityFormatException from LoadXml,
        // raises a SecurityFault with the invalid-security code.
        for (int index = 0; index < envelope.Header.ChildNodes.Count; index++)
        {
            XmlElement child = envelope.Header.ChildNodes[index] as XmlElement;
            if (child != null)
            {
                if (child.LocalName == StringDecryptor.ResolveString(1891785032) && (child.NamespaceURI == StringDecryptor.ResolveString(1891784886) && IsTargetedHeader(child, envelope.Context)))
                {
                    if (securityHeader != null)
                    {
                        throw new SecurityFault(StringDecryptor.ResolveString(1891773971), SecurityFault.InvalidSecurityCode);
                    }

                    securityHeader = child;
                    try
                    {
                        envelope.Context.Security.LoadXml(securityHeader);
                        envelope.Context.Security.DidUnderstand = true;
                    }
                    catch (SecurityFormatException ex)
                    {
                        throw new SecurityFault(StringDecryptor.ResolveString(1891773971), SecurityFault.InvalidSecurityCode, ex);
                    }
                }
            }
        }

        // Removal waits until after the scan, because removing a child inside the indexed loop
        // would shift the remaining nodes.
        if (securityHeader != null)
        {
            envelope.Header.RemoveChild(securityHeader);
        }
    }
}
