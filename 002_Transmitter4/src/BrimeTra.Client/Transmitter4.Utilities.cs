using System.Xml;
using System.Xml.Xsl;

namespace BrimeTra
{
    // The print module's conversions (ITransmitterUtilities4) on the transmitter object (explicit: Convert stays System.Convert inside the class).
    public partial class Transmitter4 : ITransmitterUtilities4
    {
        void ITransmitterUtilities4.Convert(XmlDocument xml, XslCompiledTransform stylesheet, out string output) => output = XslConversion.Convert(xml, stylesheet);

        void ITransmitterUtilities4.ConvertFromFiles(string xmlFile, string stylesheetFile, out string output) => output = XslConversion.ConvertFromFiles(xmlFile, stylesheetFile);

        void ITransmitterUtilities4.ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile) => XslConversion.ConvertFromFilesToFile(xmlFile, stylesheetFile, outputFile);

        void ITransmitterUtilities4.ConvertData(XmlDocument xml, XslCompiledTransform stylesheet, out string output) => output = XslConversion.Convert(xml, stylesheet);

        void ITransmitterUtilities4.ConvertDataFromFiles(string xmlFile, string stylesheetFile, out string output) => output = XslConversion.ConvertFromFiles(xmlFile, stylesheetFile);

        void ITransmitterUtilities4.ConvertDataFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile) => XslConversion.ConvertFromFilesToFile(xmlFile, stylesheetFile, outputFile);
    }
}
