using System.Xml;
using System.Xml.Xsl;

namespace BrimeTra
{
    // The print module's conversions (ITransmitterUtilities5) on the transmitter object (explicit: Convert stays System.Convert inside the class).
    public partial class Transmitter5 : ITransmitterUtilities5
    {
        void ITransmitterUtilities5.Convert(XmlDocument xml, XslCompiledTransform stylesheet, out string output) => output = XslConversion.Convert(xml, stylesheet);

        void ITransmitterUtilities5.ConvertFromFiles(string xmlFile, string stylesheetFile, out string output) => output = XslConversion.ConvertFromFiles(xmlFile, stylesheetFile);

        void ITransmitterUtilities5.ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile) => XslConversion.ConvertFromFilesToFile(xmlFile, stylesheetFile, outputFile);

        void ITransmitterUtilities5.ConvertData(XmlDocument xml, XslCompiledTransform stylesheet, out string output) => output = XslConversion.Convert(xml, stylesheet);

        void ITransmitterUtilities5.ConvertDataFromFiles(string xmlFile, string stylesheetFile, out string output) => output = XslConversion.ConvertFromFiles(xmlFile, stylesheetFile);

        void ITransmitterUtilities5.ConvertDataFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile) => XslConversion.ConvertFromFilesToFile(xmlFile, stylesheetFile, outputFile);
    }
}
