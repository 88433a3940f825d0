using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using BrimeTra.BrireLioSvc;
using Xunit;

namespace BrimeTra.Tests
{
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<StandInService> { }

    /// <summary>Transmitter5's jobs as a payroll program calls them, against the stand-in service.</summary>
    [Collection("service")]
    public class Transmitter5Tests
    {
        private readonly StandInService service;
        private readonly Transmitter5 transmitter = new Transmitter5();
        private readonly string declarationFile;

        public Transmitter5Tests(StandInService service)
        {
            this.service = service;
            transmitter.SetUrl(service.Url);
            var transmitterCertificate = new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password);
            transmitter.SetTransmitterCertificate(transmitterCertificate.Thumbprint, Transmitter5.CertificateSearchMode.FindByThumbprint);
            transmitter.SetReceiverCertificate(new X509Certificate2(service.File("receiver.cer")).Thumbprint, Transmitter5.CertificateSearchMode.FindByThumbprint);
            declarationFile = Path.Combine(service.Examples, "declaration.xml");
        }

        private XmlDocument Declaration()
        {
            var document = new XmlDocument();
            document.Load(declarationFile);
            return document;
        }

        private string Out(string name) { return service.File(name); }

        [Fact]
        public void SettingsRefuseWhatCannotBeUsed()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter.SetUrl(null));
            Assert.Throws<UriFormatException>(() => transmitter.SetUrl("not a url"));
            Assert.Throws<ArgumentException>(() => transmitter.SetHttpProxy("proxy", 0));
            Assert.Throws<ArgumentNullException>(() => transmitter.SetHttpProxyWithCredentials("proxy", 8080, null, "secret"));
            Assert.Throws<IOException>(() => transmitter.LoadLicenseFile(Out("missing-licence.xml")));
            Assert.Throws<IOException>(() => transmitter.SetSchemasLocation(Out("missing-folder")));
            transmitter.SetCredentials("user", "password");
            transmitter.SetSchemasLocation(service.CertificateFolder);
        }

        [Fact]
        public void PingGivesTheServiceClock()
        {
            transmitter.Ping("test 1.0", "", out DateTime serverTime);
            Assert.InRange(serverTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            transmitter.PingString("test 1.0", "", out string text, 1033);
            Assert.Equal(DateTime.Parse(text, new System.Globalization.CultureInfo(1033)).Date, DateTime.Now.Date);
        }

        [Fact]
        public void CheckInteroperabilityRefusesAnEmptyMonitoringId()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter.CheckInteroperability("test 1.0", " "));
            string text = "x";
            Assert.Throws<ArgumentNullException>(() => transmitter.CheckInteroperabilityWithStringOperands("test 1.0", "id", null, "1", out _, out _, ref text, out _, 0));
        }

        [Fact]
        public void CheckInteroperabilityGetsTheSumsSignedAndEncrypted()
        {
            using (new Licence())
            {
                transmitter.CheckInteroperability("test 1.0", "id");
                string text = "A test text";
                transmitter.CheckInteroperabilityWithOperands("test 1.0", "id", 999000000000.00M, 12.5M, out decimal sum, out decimal difference, ref text, out _);
                Assert.Equal((999000000012.50M, 998999999987.50M, "A test text"), (sum, difference, text));
                transmitter.SetEncryption(true);
                transmitter.CheckInteroperabilityWithStringOperands("test 1.0", "id", "999000000000.00", "0.5", out string stringSum, out string stringDifference, ref text, out _, 1033);
                Assert.Equal(("999000000000.50", "998999999999.50"), (stringSum, stringDifference));
            }
        }

        /// <summary>An element as written, less its namespace declarations and the whitespace between elements.</summary>
        private static XElement AsWritten(XElement e)
        {
            return new XElement(e.Name, e.Attributes().Where(a => !a.IsNamespaceDeclaration),
                e.Nodes().Select(n => n is XElement c ? AsWritten(c) : n is XText t && t.Value.Trim().Length > 0 ? (object)t.Value : null));
        }

        private static string[] Elements(XmlDocument document, string name)
        {
            XNamespace sd = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", sdc = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer";
            return XDocument.Parse(document.OuterXml).Descendants().Where(e => e.Name == sd + name || e.Name == sdc + name).Select(e => AsWritten(e).ToString()).ToArray();
        }

        [Fact]
        public void DeclareSalarySendsTheWholeDeclarationAndKeepsItsIds()
        {
            using (new Licence())
            {
                transmitter.DeclareSalary(Declaration(), out XmlDocument result, out XmlDocument messageSent, out _, out string jobKey, out _);
                Assert.NotEmpty(jobKey);
                Assert.Equal(2, Elements(Declaration(), "Person").Length);
                Assert.Equal(Elements(Declaration(), "Person"), Elements(messageSent, "Person"));
                Assert.Equal(Elements(Declaration(), "AHV-AVS-Salary"), Elements(messageSent, "AHV-AVS-Salary"));
                Assert.Equal(Elements(Declaration(), "Job"), Elements(messageSent, "Job"));
                XmlDocument kept = Load(service.Kept(jobKey));
                Assert.Equal(Elements(Declaration(), "Person"), Elements(kept, "Person"));
                Assert.Equal(Elements(Declaration(), "AHV-AVS-Salary"), Elements(kept, "AHV-AVS-Salary"));
                transmitter.GetLastRequestId(out string request);
                transmitter.GetLastResponseId(out string response);
                transmitter.GetLastDeclarationId(out string declaration);
                Assert.Equal(("example", result.SelectSingleNode("//*[local-name()='ResponseID']").InnerText, jobKey), (request, response, declaration));
            }
        }

        private static string UserAgentName(XmlDocument messageCreated)
        {
            var name = new XmlNamespaceManager(messageCreated.NameTable);
            name.AddNamespace("cm", "http://www.brirelio.ch/schema/common/20200220/Common");
            return messageCreated.SelectSingleNode("//cm:UserAgent/cm:Name", name).InnerText;
        }

        private static XmlDocument Load(string file) { var document = new XmlDocument(); document.Load(file); return document; }

        private static XmlDocument Parse(string xml) { var document = new XmlDocument(); document.LoadXml(xml); return document; }

        [Fact]
        public void DeclareSalaryLocalAndItsFileFormsMarkTheUserAgentName()
        {
            using (new Licence())
            {
                transmitter.DeclareSalaryLocal(Declaration(), out _, out _, out XmlDocument messageCreated, out _);
                transmitter.File2FileDeclareSalaryLocal(declarationFile, Out("local-result.xml"), Out("local-crypted.xml"), Out("local-created.xml"), out _);
                transmitter.File2StringDeclareSalaryLocal(declarationFile, out _, out _, out string created, out _);
                Assert.All(new[] { messageCreated, Load(Out("local-created.xml")), Parse(created) },
                    m => Assert.Equal("Example payroll BrimeTra transmitter 5 (local)", UserAgentName(m)));
            }
        }

        [Fact]
        public void ACallThatFailsToSignGivesItsConnectionBack()
        {
            var keyless = new X509Certificate2(service.File("receiver.cer"));
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(keyless);
            store.Close();
            transmitter.SetTransmitterCertificate(keyless.Thumbprint, Transmitter5.CertificateSearchMode.FindByThumbprint);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            using (new Licence())
                for (int i = 0; i < 3; i++)
                    Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => transmitter.CheckInteroperability("test 1.0", "id"));
            Assert.InRange(watch.Elapsed.TotalSeconds, 0, 30);
        }

        [Fact]
        public void JobsWithoutLicenceAreRefused()
        {
            Assert.Throws<TransmitterLicenseException>(() => transmitter.CheckInteroperability("test 1.0", "id"));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.DeclareSalary(Declaration(), out _, out _, out _, out _, out _));
        }

        [Fact]
        public void RequestIdsAreMadeAndReset()
        {
            transmitter.CreateRequestId(out string first);
            transmitter.CreateRequestId(out string second);
            Assert.Matches("^[0-9a-f-]{17}$", first);
            Assert.NotEqual(first, second);
            transmitter.Ping("test 1.0", "", out _);
            transmitter.GetLastRequestId(out string request);
            transmitter.GetLastResponseId(out string response);
            transmitter.GetLastDeclarationId(out string declaration);
            Assert.Equal("", request + response + declaration);
        }

        private static X509Certificate2Collection InStore(StoreName name, X509Certificate2 certificate, bool remove = false)
        {
            var store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            if (remove) store.Remove(certificate);
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false);
            store.Close();
            return found;
        }

        [Fact]
        public void InstallCertificatesPutsTheCertificatesWhereATransmitterFindsThem()
        {
            var receiver = new X509Certificate2(service.File("receiver.cer"));
            var sender = new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password);
            transmitter.InstallCertificates(service.File("root.cer"), null, null, null, false);
            Assert.Single(InStore(StoreName.Root, new X509Certificate2(service.File("root.cer"))));
            Assert.Throws<ArgumentException>(() => transmitter.InstallCertificates(null, "", null, null, false));
            Assert.Throws<TransmitterException>(() => transmitter.InstallCertificates(service.File("receiver.cer"), null, null, null, false));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.InstallCertificates(null, service.File("receiver.cer"), null, null, false));
            Assert.Empty(InStore(StoreName.TrustedPeople, receiver, remove: true));
            Assert.Empty(InStore(StoreName.My, sender, remove: true));
            using (new Licence("Fields_Context_Certificate", sender.SerialNumber))
            {
                transmitter.InstallCertificates(null, service.File("receiver.cer"), service.File("transmitter.pfx"), StandInService.Password, false);
                Assert.Single(InStore(StoreName.TrustedPeople, receiver));
                Assert.Single(InStore(StoreName.My, sender));
                var installed = new Transmitter5();
                installed.SetUrl(service.Url);
                installed.SetEncryption(true);
                string text = "A test text";
                installed.CheckInteroperabilityWithOperands("test 1.0", "id", 999000000000.00M, 1, out decimal sum, out _, ref text, out _);
                Assert.Equal(999000000001.00M, sum);
            }
        }

        private string DeclaredJob(out XmlDocument plausibility)
        {
            transmitter.DeclareSalary(Declaration(), out _, out _, out _, out string jobKey, out _);
            transmitter.GetStatusFromDeclareSalary(Declaration(), jobKey, out _, out _, out _, out plausibility, out bool finished);
            Assert.True(finished);
            return jobKey;
        }

        [Fact]
        public void GetStatusLeadsToTheResultsOfTheInstitutionAndTheDistributor()
        {
            using (new Licence())
            {
                string jobKey = DeclaredJob(out XmlDocument plausibility);
                transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "AHV-AVS", out _, out XmlDocument ahvSent, out _, out XmlDocument ahv);
                transmitter.GetLastDeclarationId(out string ahvJob);
                transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "Distributor", out _, out _, out _, out XmlDocument statistic);
                transmitter.GetLastDeclarationId(out string statisticJob);
                Assert.Equal((jobKey, jobKey), (ahvJob, statisticJob));
                Assert.Equal(new[] { "001", "12345" }, new[] { "AK-CC-BranchNumber", "AK-CC-CustomerNumber" }
                    .Select(n => ahvSent.SelectSingleNode("//*[local-name()='AHV-AVS-Identification']/*[local-name()='Institution']/*[local-name()='" + n + "']")?.InnerText));
                Assert.NotNull(ahv.SelectSingleNode("//*[local-name()='AHV-AVS']/*[local-name()='Success']"));
                Assert.NotNull(statistic.SelectSingleNode("//*[local-name()='Statistic']/*[local-name()='Success']/*[local-name()='AddresseeContext']"));
                XmlDocument twoInstitutions = Declaration();
                XmlElement institution = (XmlElement)twoInstitutions.SelectSingleNode("//*[local-name()='Institutions']/*");
                ((XmlElement)institution.ParentNode.InsertBefore(institution.Clone(), institution)).SetAttribute("institutionID", "#AHV0");
                Assert.Throws<TransmitterException>(() => transmitter.GetResultFromDeclareSalary(twoInstitutions, plausibility, "AHV-AVS#AHV0", out _, out _, out _, out _));
            }
        }

        /// <summary>A payroll program's file of dialog messages to reply: one message.</summary>
        private string MessagesFile()
        {
            File.WriteAllText(Out("reply.xml"), "<DialogMessages xmlns='http://brimetra.ch/v5/BrimeTra'><DialogMessage xmlns='http://www.brirelio.ch/schema/common/20200220/Common'/></DialogMessages>");
            return Out("reply.xml");
        }

        private static int Count(XmlDocument document, string name) { return document.GetElementsByTagName(name, "*").Count; }

        [Fact]
        public void TheFileFormsChainDeclarationStatusResultAndDialogsThroughFiles()
        {
            using (new Licence("ConversationType", "declare"))
            {
                Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileDeclareSalaryGW(1, declarationFile, Out("result.xml"), Out("sent.xml"), Out("received.xml"), out _, out _));
                transmitter.File2FileDeclareSalaryGW(0, declarationFile, Out("result.xml"), Out("sent.xml"), Out("received.xml"), out string jobKey, out _);
                Assert.Equal(jobKey, Load(Out("result.xml")).SelectSingleNode("//*[local-name()='DeclarationID']").InnerText);
                Assert.Equal(Elements(Declaration(), "Person"), Elements(Load(Out("sent.xml")), "Person"));
                transmitter.File2FileGetStatusFromDeclareSalary(declarationFile, jobKey, null, null, null, Out("plausibility.xml"), out bool finished);
                Assert.True(finished);
                transmitter.File2FileGetResultFromDeclareSalary(declarationFile, Out("plausibility.xml"), "AHV-AVS", null, null, null, Out("ahv.xml"));
                transmitter.File2FileGetDialog(declarationFile, Out("plausibility.xml"), "AHV-AVS", null, null, null, Out("dialog.xml"));
                transmitter.File2FileReplyDialog(declarationFile, Out("plausibility.xml"), "AHV-AVS", MessagesFile(), null, null, null, Out("replied.xml"));
                transmitter.GetLastDeclarationId(out string job);
                Assert.Equal(jobKey, job);
                Assert.NotNull(Load(Out("ahv.xml")).SelectSingleNode("//*[local-name()='AHV-AVS']/*[local-name()='Success']"));
                Assert.Equal((0, 1), (Count(Load(Out("dialog.xml")), "DialogMessage"), Count(Load(Out("replied.xml")), "DialogMessage")));
            }
        }

        [Fact]
        public void TheStringFormsGiveDeclarationStatusResultAndDialogsAsText()
        {
            using (new Licence())
            {
                transmitter.File2StringDeclareSalary(declarationFile, out string result, out string sent, out _, out string jobKey, out _);
                Assert.Equal(jobKey, Parse(result).SelectSingleNode("//*[local-name()='DeclarationID']").InnerText);
                Assert.Equal(Elements(Declaration(), "Person"), Elements(Parse(sent), "Person"));
                transmitter.File2StringGetStatusFromDeclareSalary(declarationFile, jobKey, out _, out _, out _, out string plausibility, out bool finished);
                Assert.True(finished);
                File.WriteAllText(Out("plausibility.xml"), plausibility);
                transmitter.File2StringGetResultFromDeclareSalary(declarationFile, Out("plausibility.xml"), "Distributor", out _, out _, out _, out string statistic);
                transmitter.File2StringGetDialog(declarationFile, Out("plausibility.xml"), "AHV-AVS", out _, out _, out _, out string dialog);
                transmitter.File2StringReplyDialog(declarationFile, Out("plausibility.xml"), "AHV-AVS", MessagesFile(), out _, out _, out _, out string replied);
                Assert.NotNull(Parse(statistic).SelectSingleNode("//*[local-name()='Statistic']/*[local-name()='Success']/*[local-name()='AddresseeContext']"));
                Assert.Equal((0, 1), (Count(Parse(dialog), "DialogMessage"), Count(Parse(replied), "DialogMessage")));
            }
        }

        [Fact]
        public void DialogsAnswerForTheInstitutionWithTheMessagesReplied()
        {
            using (new Licence())
            {
                string jobKey = DeclaredJob(out XmlDocument plausibility);
                transmitter.GetDialog(Declaration(), plausibility, "AHV-AVS", out _, out _, out _, out XmlDocument dialog);
                transmitter.ReplyDialog(Declaration(), plausibility, "AHV-AVS", Load(MessagesFile()), out _, out _, out _, out XmlDocument replied);
                transmitter.ReplyDialog(Declaration(), plausibility, "AHV-AVS", new[] { new DialogMessageType() }, out _, out _, out _, out XmlDocument repliedAgain);
                transmitter.GetLastDeclarationId(out string job);
                Assert.Equal(jobKey, job);
                Assert.Equal((0, 1, 2), (Count(dialog, "DialogMessage"), Count(replied, "DialogMessage"), Count(repliedAgain, "DialogMessage")));
            }
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using (new Licence())
            {
                DeclaredJob(out XmlDocument plausibility);
                foreach (XmlNode password in plausibility.SelectNodes("//*[local-name()='Password']")) password.InnerText += "x";
                var e = Assert.Throws<TransmitterException>(() => transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "AHV-AVS", out _, out _, out _, out _));
                Assert.Contains("password", e.InnerException.Message);
            }
        }
    }
}
