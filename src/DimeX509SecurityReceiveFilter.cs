using System;
using System.Collections;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

/// <summary>
/// Receive security filter that checks X.509 secured responses.
/// </summary>
internal sealed class X509ReceiveFilter : ReceiveSecurityFilter
{
    private bool symmetricKeyFound;

    private readonly bool requireSecurity;
    private readonly bool requireSymmetricKey;
    private readonly X509SecurityToken token;

    public X509ReceiveFilter(
        string mustUnderstandRole, bool allowRolelessMessages, // from the base constructor
        X509SecurityToken token,          // x.509 certificate token used for security
        bool adviceSignatureConfirmation, // if true this filter will reject msgs without signed body and timestamp
        bool requireEncryption)           // if true this filter will reject msgs without an encrypted symmetric key
        : base(mustUnderstandRole, allowRolelessMessages)
    {
        this.token = token;
        this.requireSecurity = adviceSignatureConfirmation;
        this.requireSymmetricKey = requireEncryption;
    }

    public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
    {
        if (token == null)
        {
            throw new Microsoft.Web.Services3.ResponseProcessingException(
                "Incoming messages could not be processed.", 
                new ArgumentException("A certificate must be specified in order to validate the incoming message."),
                envelope);
        }

        // Check if symmetric key was encrypted
        System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(envelope.NameTable);
        ns.AddNamespace(SoapWsUtility.WSU_Constants.Prefix, SoapWsUtility.WSU_Constants.NamespaceURI);
        ns.AddNamespace(SoapWsUtility.WSSE_Constants.Prefix, SoapWsUtility.WSSE_Constants.NamespaceURI);
        ns.AddNamespace(SoapWsUtility.WSSE_Constants.Prefix_2004_01, SoapWsUtility.WSSE_Constants.NamespaceURI_2004_01);
        ns.AddNamespace(SoapWsUtility.WSSE_Constants.Prefix_2003_06, SoapWsUtility.WSSE_Constants.NamespaceURI_2003_06);
        ns.AddNamespace(SoapWsUtility.WSSE_Constants.Prefix_2002_07, SoapWsUtility.WSSE_Constants.NamespaceURI_2002_07);
        ns.AddNamespace("xenc", "http://www.w3.org/2001/04/xmlenc#");

        // Get the ref list and the encrypted key
        System.Xml.XmlNodeList refList = envelope.SelectNodes("//xenc:EncryptedKey/xenc:ReferenceList", ns);

        if (refList != null && refList.Count != 0)
        {
            // Find the ref node which points to the DSIG's key info 
            System.Xml.XmlNodeList refNodes = refList[0].SelectNodes("//xenc:DataReference", ns);

            System.Xml.XmlNodeList encryptedKeys = envelope.SelectNodes("//xenc:EncryptedKey", ns);

            if (refNodes != null)
            {
                if (refNodes.Count != 0)
                {
                    SecurityTokenReference securityTokenReference =
                        new SecurityTokenReference((System.Xml.XmlElement)refNodes[0]);

                    // Fill in the blank token
                    KeyIdentifier keyIdentifier = new KeyIdentifier(token.KeyIdentifier.Identifier);
                    securityTokenReference.KeyIdentifier = keyIdentifier;

                    // Replace the Ref List DataKeyReference with the real Security Token Reference
                    refList[0].RemoveAll();
                    refList[0].AppendChild(securityTokenReference.GetXml(envelope));

                    // Process the token
                    if (encryptedKeys != null && encryptedKeys.Count != 0)
                    {
                        EncryptedKeyToken encryptedKey = new EncryptedKeyToken((System.Xml.XmlElement)encryptedKeys[0]);
                        EncryptedKeyTokenManager encryptedKeyManager = new EncryptedKeyTokenManager();
                        encryptedKeyManager.VerifyToken(encryptedKey);

                        symmetricKeyFound = true;
                    }
                }
            }
        }

        return base.ProcessMessage(envelope);
    }

    public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security)
    {
        // Skip verification on faults.
        if (envelope.Fault != null)
            return;

        // Test for an encrypted symmetric key
        if (requireSymmetricKey && !symmetricKeyFound)
            throw new ResponseProcessingException(
                "SymmetricKey must be encrypted with X.509 certificate to receive a response.", null, envelope);

        if (requireSecurity)
        {
            bool bodySigned = false;
            bool timestampSigned = false;

            if (security != null)
            {
                // Test that the message body and timestamp were signed
                SecurityElementCollection secElements = security.Elements;
                for (int index = 0; index < secElements.Count; ++index)
                {
                    if (secElements[index] is MessageSignature)
                    {
                        MessageSignature signature = (MessageSignature)(secElements[index]);
                        ArrayList signedRefs = signature.SignedInfo.References;
                        for (int refs = 0; refs < signedRefs.Count; ++refs)
                        {
                            SignatureReference r = (SignatureReference)signedRefs[refs];

                            // If the signed element is a body
                            if (r.TargetElement.LocalName.Equals(SoapWsUtility.WSU_Constants.Elements.Body)
                                && r.TargetElement.NamespaceURI.Equals(SoapWsUtility.WSU_Constants.NamespaceURI_SOAP))
                            {
                                bodySigned = true;
                            }

                            // if the signed element is a timestamp
                            if (r.TargetElement.LocalName.Equals(SoapWsUtility.WSU_Constants.Elements.Timestamp)
                                && r.TargetElement.NamespaceURI.Equals(SoapWsUtility.WSU_Constants.NamespaceURI))
                            {
                                timestampSigned = true;
                            }
                        }
                    }
                }
            }

            // if the body is not signed it could've been tampered
            if (!bodySigned)
                throw new ResponseProcessingException(
                    "SymmetricKey must be encrypted with X.509 certificate to receive a response.", null, envelope);

            // if the timestamp is not signed it could've been tampered
            if (!timestampSigned)
                throw new ResponseProcessingException(
                    "SOAP message must be signed with an X.509 certificate to receive a response.", null, envelope);
        }
    }
}
