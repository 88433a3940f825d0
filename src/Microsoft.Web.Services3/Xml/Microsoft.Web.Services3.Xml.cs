/*
 * Pairs GetXml, which receives the target XmlDocument, with LoadXml, which reads an element.
 */
namespace Microsoft.Web.Services3.Xml
{
    using System.Xml;

    public interface IXmlElement
    {
        XmlElement GetXml(XmlDocument document);
        void LoadXml(XmlElement element);
    }
}
