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
        private const string Container = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer";
        private const string Declaration = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration";

        private static XElement RoundTrip<T>(XElement document)
        {
            var serializer = new XmlSerializer(typeof(T));
            object read;
            using (var reader = document.CreateReader())
                read = serializer.Deserialize(reader);
            Assert.IsType<T>(read);
            var written = new StringWriter();
            serializer.Serialize(written, read);
            return XElement.Parse(written.ToString());
        }

        [Theory]
        [InlineData(typeof(SalaryDeclarationType))]
        [InlineData(typeof(SubstitutionType))]
        public void Schema20200220DocumentKeepsItsElements(System.Type type)
        {
            XNamespace c = Container, d = Declaration;
            var document = type == typeof(SalaryDeclarationType)
                ? new XElement(c + "SalaryDeclaration", new XAttribute("schemaVersion", "5.0"),
                    new XElement(d + "Company"), new XElement(d + "GeneralSalaryDeclarationDescription"))
                : new XElement(c + "Substitution", new XElement(c + "PredecessorDeclarationIDWithAcceptedState", "DECL-2020-0042"));
            var method = typeof(SalaryDeclarationRoundTripTests).GetMethod(nameof(RoundTrip), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(type);
            var back = (XElement)method.Invoke(null, new object[] { document });
            Assert.True(XNode.DeepEquals(Normalize(document), Normalize(back)), back.ToString());
        }

        private static XElement Normalize(XElement e) =>
            new XElement(e.Name, e.Attributes().Where(a => !a.IsNamespaceDeclaration), e.Nodes().Select(n => n is XElement x ? Normalize(x) : n));
    }
}
