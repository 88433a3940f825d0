using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

namespace BrimeTra.Tests
{
    public class TransmitterUtilitiesClassTests : IDisposable
    {
        const string Xsl = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:output method='{0}'/>"
            + "<xsl:template match='/pay'>{1}</xsl:template></xsl:stylesheet>";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string xmlFile, textXsl, dataXsl;

        public TransmitterUtilitiesClassTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(xmlFile = Path.Combine(dir, "pay.xml"), "<pay><p n='Anna' s='5000'/><p n='Ben' s='4200'/></pay>");
            File.WriteAllText(textXsl = Path.Combine(dir, "text.xsl"), string.Format(Xsl, "text",
                "<xsl:for-each select='p'><xsl:value-of select='concat(@n, \":\", @s, \";\")'/></xsl:for-each>"));
            File.WriteAllText(dataXsl = Path.Combine(dir, "data.xsl"), string.Format(Xsl, "xml",
                "<total count='{count(p)}'><xsl:value-of select='sum(p/@s)'/></total>"));
        }

        public void Dispose() => Directory.Delete(dir, true);

        static XmlDocument Doc(string file) { var d = new XmlDocument(); d.Load(file); return d; }
        static XslCompiledTransform Sheet(string file) { var t = new XslCompiledTransform(); t.Load(file); return t; }

        [Fact]
        public void ConvertGivesTheStylesheetsText()
        {
            ITransmitterUtilities4 u = new TransmitterUtilities();
            u.Convert(Doc(xmlFile), Sheet(textXsl), out string output);
            Assert.Equal("Anna:5000;Ben:4200;", output);
            u.ConvertFromFiles(xmlFile, textXsl, out output);
            Assert.Equal("Anna:5000;Ben:4200;", output);
            u.ConvertFromFilesToFile(xmlFile, textXsl, Path.Combine(dir, "out.txt"));
            Assert.Equal("Anna:5000;Ben:4200;", File.ReadAllText(Path.Combine(dir, "out.txt")));
        }

        [Fact]
        public void ConvertDataGivesAnXmlDocument()
        {
            ITransmitterUtilities5 u = new TransmitterUtilities();
            u.ConvertData(Doc(xmlFile), Sheet(dataXsl), out string output);
            Assert.Equal("<total count=\"2\">9200</total>", output);
            u.ConvertDataFromFiles(xmlFile, dataXsl, out output);
            Assert.Equal("<total count=\"2\">9200</total>", output);
            u.ConvertDataFromFilesToFile(xmlFile, dataXsl, Path.Combine(dir, "out.xml"));
            Assert.Equal("9200", Doc(Path.Combine(dir, "out.xml")).SelectSingleNode("/total[@count=2]").InnerText);
            Assert.Throws<InvalidOperationException>(() => u.ConvertData(Doc(xmlFile), Sheet(textXsl), out output));
        }

        [Fact]
        public void MissingFileIsRefused()
        {
            ITransmitterUtilities3 u = new TransmitterUtilities();
            string missing = Path.Combine(dir, "missing.xml");
            Assert.Throws<FileNotFoundException>(() => u.ConvertFromFiles(missing, textXsl, out string _));
            Assert.Throws<FileNotFoundException>(() => u.ConvertDataFromFilesToFile(xmlFile, missing, Path.Combine(dir, "o.xml")));
            Assert.False(File.Exists(Path.Combine(dir, "o.xml")));
        }
    }
}
