using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace BrimeTra
{
    // The XSLT conversions of the ITransmitterUtilities interfaces: output as the stylesheet's xsl:output says.
    internal static class XslConversion
    {
        internal static string Convert(XmlDocument xml, XslCompiledTransform stylesheet)
        {
            StringBuilder output = new StringBuilder();
            XmlWriterSettings settings = stylesheet.OutputSettings.Clone();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(output, settings))
                stylesheet.Transform(xml, writer);
            return output.ToString();
        }

        internal static string ConvertFromFiles(string xmlFile, string stylesheetFile) => Convert(Load(xmlFile), LoadStylesheet(stylesheetFile));

        internal static void ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile)
        {
            XslCompiledTransform stylesheet = LoadStylesheet(stylesheetFile);
            using (XmlWriter writer = XmlWriter.Create(outputFile, stylesheet.OutputSettings))
                stylesheet.Transform(Load(xmlFile), writer);
        }

        private static XmlDocument Load(string xmlFile)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFile);
            return xml;
        }

        private static XslCompiledTransform LoadStylesheet(string stylesheetFile)
        {
            XslCompiledTransform stylesheet = new XslCompiledTransform();
            stylesheet.Load(stylesheetFile);
            return stylesheet;
        }
    }
}
