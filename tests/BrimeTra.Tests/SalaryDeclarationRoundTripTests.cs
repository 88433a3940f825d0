using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using BrimeTra.BrireLioSvc;
using Xunit;

namespace BrimeTra.Tests
{
    public class SalaryDeclarationRoundTripTests
    {
        [Fact]
        public void Schema20200220DeclarationKeepsItsElements()
        {
            XNamespace c = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer";
            XNamespace d = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration";
            var document = new XElement(c + "SalaryDeclaration", new XAttribute("schemaVersion", "5.0"),
                new XElement(d + "Company"), new XElement(d + "GeneralSalaryDeclarationDescription"));
            var serializer = new XmlSerializer(typeof(SalaryDeclarationType));
            object read;
            using (var reader = document.CreateReader())
                read = serializer.Deserialize(reader);
            var written = new StringWriter();
            serializer.Serialize(written, read);
            Assert.True(XNode.DeepEquals(Normalize(document), Normalize(XElement.Parse(written.ToString()))), written.ToString());
        }

        private static XElement Normalize(XElement e) =>
            new XElement(e.Name, e.Attributes().Where(a => !a.IsNamespaceDeclaration), e.Nodes().Select(n => n is XElement x ? Normalize(x) : n));
    }
}
