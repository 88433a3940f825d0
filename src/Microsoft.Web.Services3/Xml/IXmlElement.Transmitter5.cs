using System.Xml;

namespace Microsoft.Web.Services3.Xml
{
	/// <summary>
	/// Defines the behaviors that all XML element types support
	/// </summary>
	public interface IXmlElement
	{
		/// <summary>
		/// Outputs the element as an XMLElement node placed in the given xml document
		/// </summary>
		/// <param name="document">The document in which the resulting element will live</param>
		/// <returns>An XmlElement describing the message object</returns>
		System.Xml.XmlElement GetXml(XmlDocument document);

		/// <summary>
		/// Fills itself using the specified XmlElement node
		/// </summary>
		/// <param name="element">The XmlElement to populate the security token from</param>
		void LoadXml(System.Xml.XmlElement element);
	}
}
