using System;
using System.Xml;
using Microsoft.Web.Services3;

/// <summary>The xenc:CipherData element: the encrypted bytes, as the base64 text of its xenc:CipherValue.</summary>
internal sealed class CipherData
{
    private const string CipherValueNode = "CipherValue";
    private byte[] cipherValue;

    public CipherData()
    {
    }

    public CipherData(XmlElement element)
    {
        foreach (XmlNode node in element.ChildNodes)
        {
            if (node is XmlElement && node.LocalName == CipherValueNode && node.NamespaceURI == SoapSecurityNames.EncryptionNamespaceUri)
            {
                cipherValue = Convert.FromBase64String(ElementReader.GetInnerText((XmlElement)node, true));
            }
        }
    }

    public byte[] CipherValue()
    {
        return cipherValue;
    }

    public void CipherValue(byte[] value)
    {
        cipherValue = value;
    }

    public XmlElement GetXml(XmlDocument document)
    {
        XmlElement element = document.CreateElement(SoapSecurityNames.EncryptionNamespace, SoapSecurityNames.CipherDataNode, SoapSecurityNames.EncryptionNamespaceUri);
        element.AppendChild(document.CreateElement(SoapSecurityNames.EncryptionNamespace, CipherValueNode, SoapSecurityNames.EncryptionNamespaceUri)).InnerText = Convert.ToBase64String(cipherValue);
        return element;
    }
}
