/*
 * Contract for objects that write themselves into an XmlElement and load back from one.
 */
using System.Xml;

namespace Microsoft.Web.Services3.Xml
{
    public interface IXmlElement
    {
        XmlElement GetXml(XmlDocument document);
        void LoadXml(XmlElement element);
    }
}
