using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

namespace BrimeTra.Tests
{
    public class TransmitterUtilitiesTests
    {
        private const string Stylesheet =
            "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
            "<xsl:output method='text'/><xsl:template match='/'>Total: <xsl:value-of select='sum(//Amount)'/></xsl:template></xsl:stylesheet>";

        private const string Declaration = "<Declaration><Amount>1200.50</Amount><Amount>300</Amount></Declaration>";

        [Fact]
        public void Transmitter5ConvertsWithTheStylesheet()
        {
            var xml = new XmlDocument();
            xml.LoadXml(Declaration);
            var stylesheet = new XslCompiledTransform();
            using (var reader = XmlReader.Create(new StringReader(Stylesheet)))
                stylesheet.Load(reader);

            ((ITransmitterUtilities5)new Transmitter5()).Convert(xml, stylesheet, out string output);

            Assert.Equal("Total: 1500.5", output);
        }

        [Fact]
        public void Transmitter4ConvertsFilesToAFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string xmlFile = Path.Combine(dir, "declaration.xml"), xslFile = Path.Combine(dir, "print.xsl"), outFile = Path.Combine(dir, "out.txt");
                File.WriteAllText(xmlFile, Declaration);
                File.WriteAllText(xslFile, Stylesheet);

                ((ITransmitterUtilities4)new Transmitter4()).ConvertDataFromFilesToFile(xmlFile, xslFile, outFile);

                Assert.Equal("Total: 1500.5", File.ReadAllText(outFile));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
