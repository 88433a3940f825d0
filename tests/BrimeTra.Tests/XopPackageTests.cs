using System.IO;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Mime;
using Xunit;

namespace BrimeTra.Tests
{
    public class XopPackageTests
    {
        private const string Envelope = "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><Data a='1'/></soap:Body></soap:Envelope>";

        [Fact]
        public void MtomPackageCarriesBinaryContentAsAPart()
        {
            byte[] data = { 0, 1, 2, 250, 13, 10, 45, 45 };
            var envelope = new SoapEnvelope();
            envelope.LoadXml(Envelope);
            envelope.GetElementsByTagName("Data")[0].AppendChild(envelope.CreateBinaryNode(data));
            var formatter = new SoapMtomFormatter();
            var package = new MemoryStream();
            formatter.SerializeMessage(package, envelope, "B-1", "<root@test>");

            SoapEnvelope read = formatter.DeserializeMessage(new MemoryStream(package.ToArray()),
                "multipart/related; type=\"application/xop+xml\"; boundary=\"B-1\"; start=\"<root@test>\"; start-info=\"text/xml\"");

            var node = Assert.IsType<XopContentsNode>(read.GetElementsByTagName("Data")[0].FirstChild);
            Assert.Equal(data, node.BinaryData);
            Assert.Equal("1", ((XmlElement)read.GetElementsByTagName("Data")[0]).GetAttribute("a"));
        }

        [Fact]
        public void DocumentReaderReadsAsXmlNodeReader()
        {
            var document = new XopDocument();
            document.LoadXml("<a xmlns:x='u' x:b='1' c='2'><c>text<!--k--></c><d/><x:e>t2</x:e></a>");
            var plain = new XmlDocument();
            plain.LoadXml(document.OuterXml);
            Assert.Equal(Nodes(new XmlNodeReader(plain)), Nodes(document.GetDocumentReader()));
        }

        private static string Nodes(XmlReader reader)
        {
            var s = new System.Text.StringBuilder();
            while (reader.Read())
            {
                s.Append(reader.NodeType).Append(reader.Name).Append('=').Append(reader.Value).Append(reader.Depth).Append(reader.IsEmptyElement).Append(';');
                if (reader.MoveToFirstAttribute())
                {
                    do s.Append('@').Append(reader.Name).Append('=').Append(reader.Value).Append(reader.Depth).Append(';');
                    while (reader.MoveToNextAttribute());
                    reader.MoveToElement();
                }
            }
            return s.ToString();
        }
    }
}
