using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using BrimeTra.Licensing;
using Xunit;

namespace BrimeTra.Tests
{
    /// <summary>Transmitter4's jobs (and Transmitter3's, which runs on its code) as a payroll program calls them.</summary>
    [Collection("service")]
    public class Transmitter4Tests
    {
        private readonly StandInService service;
        private readonly Transmitter3 transmitter3 = new Transmitter3();
        private readonly Transmitter4 transmitter = new Transmitter4();
        private readonly string declarationFile;

        public Transmitter4Tests(StandInService service)
        {
            this.service = service;
            string receiver = new X509Certificate2(service.File("receiver.cer")).Thumbprint;
            string sender = new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password).Thumbprint;
            foreach (Transmitter4 t in new[] { transmitter, transmitter3 })
            {
                t.SetUrl(service.Url);
                t.SetTransmitterCertificate(sender, Transmitter4.CertificateSearchMode.FindByThumbprint);
                t.SetReceiverCertificate(receiver, Transmitter4.CertificateSearchMode.FindByThumbprint);
            }
            declarationFile = Path.Combine(service.Examples, "declaration.xml");
        }

        private XmlDocument Declaration()
        {
            var document = new XmlDocument();
            document.Load(declarationFile);
            return document;
        }

        private string Out(string name) { return service.File(name); }

        private static XmlDocument Read(string fileOrText)
        {
            var document = new XmlDocument();
            if (fileOrText.StartsWith("<")) document.LoadXml(fileOrText); else document.Load(fileOrText);
            return document;
        }

        private static XmlNode Success(XmlDocument result, string domain)
        {
            return result.SelectSingleNode("//*[local-name()='" + domain + "']/*[local-name()='Success']");
        }

        private static XmlNode DistributorKey(XmlDocument plausibility)
        {
            return plausibility.SelectSingleNode("//*[local-name()='Distributor']/*[local-name()='Key']");
        }

        private static string UserAgentName(XmlDocument message)
        {
            return message.SelectSingleNode("//*[local-name()='UserAgent']/*[local-name()='Name']").InnerText;
        }

        [Fact]
        public void SettingsRefuseWhatCannotBeUsed()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter.SetUrl(null));
            Assert.Throws<ArgumentException>(() => transmitter.SetHttpProxy("proxy", 0));
            Assert.Throws<IOException>(() => transmitter.LoadLicenseFile(Out("missing-licence.xml")));
            Assert.Throws<IOException>(() => transmitter.SetSchemasLocation(Out("missing-folder")));
        }

        [Fact]
        public void PingGivesTheServiceClock()
        {
            transmitter.Ping(out DateTime serverTime);
            Assert.InRange(serverTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            transmitter.PingString(out string text, 1033);
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(text, new System.Globalization.CultureInfo(1033)).Date);
            transmitter3.Ping();
        }

        [Fact]
        public void JobsNeedTheirArgumentsAndTheLicence()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter.CheckInteroperability(""));
            var empty = new XmlDocument();
            empty.LoadXml("<DeclareSalary/>");
            Assert.Throws<TransmitterException>(() => transmitter.DeclareSalary(empty, out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.DeclareSalary(Declaration(), out _, out _, out _, out _, out _));
        }

        [Fact]
        public void RequestIdsAreMade()
        {
            transmitter.CreateRequestId(out string first);
            transmitter.CreateRequestId(out string second);
            Assert.NotEqual(first, second);
            transmitter.Ping(out _);
            transmitter.GetLastRequestId(out string request);
            transmitter.GetLastResponseId(out string response);
            transmitter.GetLastDeclarationId(out string declaration);
            Assert.Equal("", request + response + declaration);
        }

        [Fact]
        public void InstallCertificatesPutsThemWhereTransmitter4LooksThemUp()
        {
            var root = new X509Certificate2(service.File("root.cer"));
            var receiver = new X509Certificate2(service.File("receiver.cer"));
            var sender = new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password);
            transmitter.InstallCertificates(service.File("root.cer"), null, null, null);
            Assert.Throws<TransmitterLicenseException>(() => transmitter.InstallCertificates(null, service.File("receiver.cer"), null, null));
            Remove(StoreName.My, receiver);
            Remove(StoreName.TrustedPeople, receiver);
            Remove(StoreName.My, sender);
            using (new Licence())
            {
                transmitter.InstallCertificates(null, service.File("receiver.cer"), service.File("transmitter.pfx"), StandInService.Password);
                Assert.Equal((1, 1, 1, 1), (Found(StoreName.Root, root), Found(StoreName.My, receiver), Found(StoreName.TrustedPeople, receiver), Found(StoreName.My, sender)));
                // A new Transmitter4 finds both by what the installer left in the registry. Its signing key is the one certmgr kept
                // for the run (Mono's X509Store.Add keeps none, README), found again by the certificate's hash.
                var installed = new Transmitter4();
                installed.SetUrl(service.Url);
                string text = "A test text";
                installed.CheckInteroperabilityWithOperands("id", 999000000000.00M, 1, out decimal sum, out _, ref text, out _);
                Assert.Equal(999000000001.00M, sum);
            }
        }

        private static X509Store Open(StoreName name)
        {
            var store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            return store;
        }

        private static void Remove(StoreName name, X509Certificate2 certificate)
        {
            using (X509Store store = Open(name)) store.Remove(certificate);
        }

        private static int Found(StoreName name, X509Certificate2 certificate)
        {
            using (X509Store store = Open(name)) return store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count;
        }

        [Fact]
        public void Transmitter3NeedsItsArgumentsAndTheLicence()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter3.File2FileDeclareSalaryLocal(null, Out("r.xml"), Out("m.xml"), out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.DeclareSalary(Declaration(), out _, out _, out _, out XmlDocument _, out _, out _));
        }

        [Fact]
        public void CheckInteroperabilityGetsTheSumsSignedAndEncrypted()
        {
            using (new Licence())
            {
                transmitter.CheckInteroperability("id");
                string text = "A test text";
                transmitter.SetEncryption(true);
                transmitter.CheckInteroperabilityWithOperands("id", 999000000000.00M, 12.5M, out decimal sum, out decimal difference, ref text, out _);
                Assert.Equal((999000000012.50M, 998999999987.50M, "A test text"), (sum, difference, text));
            }
        }

        [Fact]
        public void DeclareSalaryLeadsToStatusAndTheResultsOfTheInstitutionAndTheDistributor()
        {
            using (new Licence())
            {
                transmitter.DeclareSalary(Declaration(), out _, out XmlDocument sent, out _, out string jobKey, out _);
                transmitter.GetLastRequestId(out string request);
                transmitter.GetLastResponseId(out string response);
                transmitter.GetLastDeclarationId(out string declaration);
                Assert.Equal(2, sent.GetElementsByTagName("Person", "*").Count);
                Assert.Equal(jobKey, declaration);
                Assert.NotEqual("", request + response);
                transmitter.GetStatusFromDeclareSalary(Declaration(), jobKey, out _, out _, out _, out XmlDocument plausibility, out bool finished);
                Assert.True(finished);
                transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "AHV-AVS", out _, out _, out _, out XmlDocument ahv);
                transmitter.GetLastDeclarationId(out string ahvJob);
                transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "Distributor", out _, out _, out _, out XmlDocument statistic);
                transmitter.GetLastDeclarationId(out string statisticJob);
                Assert.Equal((jobKey, jobKey), (ahvJob, statisticJob));
                Assert.NotNull(Success(ahv, "AHV-AVS"));
                Assert.NotNull(Success(statistic, "Statistic"));
                XmlDocument twoInstitutions = Declaration();
                XmlElement institution = (XmlElement)twoInstitutions.SelectSingleNode("//*[local-name()='Institutions']/*");
                ((XmlElement)institution.ParentNode.InsertBefore(institution.Clone(), institution)).SetAttribute("institutionID", "#AHV0");
                Assert.Throws<TransmitterException>(() => transmitter.GetResultFromDeclareSalary(twoInstitutions, plausibility, "AHV-AVS#AHV0", out _, out _, out _, out _));
                XmlDocument crossborder = Declaration();
                XmlNode institutions = crossborder.SelectSingleNode("//*[local-name()='Institutions']");
                ((XmlElement)institutions.PrependChild(crossborder.CreateElement("sd", "TaxCrossborder", institutions.NamespaceURI))).SetAttribute("institutionID", "#TC1");
                XmlElement entry = (XmlElement)plausibility.DocumentElement.AppendChild(plausibility.CreateElement("sdst", "TaxCrossborder", DistributorKey(plausibility).NamespaceURI));
                entry.SetAttribute("institutionIDRef", "#TC1");
                entry.AppendChild(plausibility.CreateElement("sdst", "Key", entry.NamespaceURI)).InnerText = "key";
                entry.AppendChild(plausibility.CreateElement("sdst", "Password", entry.NamespaceURI)).InnerText = "password";
                transmitter.GetResultFromDeclareSalary(crossborder, plausibility, "AHV-AVS", out _, out _, out _, out ahv);
                Assert.NotNull(Success(ahv, "AHV-AVS"));
                foreach (XmlNode password in plausibility.SelectNodes("//*[local-name()='Password']")) password.InnerText += "x";
                var e = Assert.Throws<TransmitterException>(() => transmitter.GetResultFromDeclareSalary(Declaration(), plausibility, "AHV-AVS", out _, out _, out _, out _));
                Assert.Contains("password", e.Message);
            }
        }

        [Fact]
        public void SynchronizeContractLeadsToStatusAndResult()
        {
            using (new Licence())
            {
                transmitter.SynchronizeContract(Declaration(), out _, out _, out _, out string jobKey, out _);
                transmitter.GetStatusFromSynchronizeContract(Declaration(), jobKey, out _, out _, out _, out XmlDocument plausibility, out bool finished);
                Assert.True(finished);
                transmitter.GetResultFromSynchronizeContract(Declaration(), plausibility, "AHV-AVS", out _, out _, out _, out XmlDocument ahv);
                transmitter.GetLastDeclarationId(out string ahvJob);
                Assert.Equal(jobKey, ahvJob);
                Assert.NotNull(Success(ahv, "AHV-AVS"));
            }
        }

        [Fact]
        public void FileFormsChainThroughFilesToStatusAndResult()
        {
            using (new Licence())
            {
                transmitter.File2FileDeclareSalary(declarationFile, null, Out("sent.xml"), null, out string jobKey, out _);
                Assert.Equal(2, Read(Out("sent.xml")).GetElementsByTagName("Person", "*").Count);
                transmitter.File2FileGetStatusFromDeclareSalary(declarationFile, jobKey, null, null, null, Out("plausibility1.xml"), out bool finished);
                transmitter.File2StringGetResultFromDeclareSalary(declarationFile, Out("plausibility1.xml"), "AHV-AVS", out _, out _, out _, out string ahv);
                Assert.True(finished);
                Assert.NotNull(Success(Read(ahv), "AHV-AVS"));

                transmitter.File2StringDeclareSalary(declarationFile, out _, out string sent, out _, out jobKey, out _);
                Assert.Equal(2, Read(sent).GetElementsByTagName("Person", "*").Count);
                transmitter.File2StringGetStatusFromDeclareSalary(declarationFile, jobKey, out _, out _, out _, out string plausibility, out finished);
                File.WriteAllText(Out("plausibility2.xml"), plausibility);
                transmitter.File2FileGetResultFromDeclareSalary(declarationFile, Out("plausibility2.xml"), "Distributor", null, null, null, Out("statistic2.xml"));
                Assert.True(finished);
                Assert.NotNull(Success(Read(Out("statistic2.xml")), "Statistic"));

                transmitter.File2FileSynchronizeContract(declarationFile, null, null, null, out jobKey, out _);
                transmitter.File2FileGetStatusFromSynchronizeContract(declarationFile, jobKey, null, null, null, Out("plausibility3.xml"), out finished);
                transmitter.File2StringGetResultFromSynchronizeContract(declarationFile, Out("plausibility3.xml"), "AHV-AVS", out _, out _, out _, out ahv);
                Assert.True(finished);
                Assert.NotNull(Success(Read(ahv), "AHV-AVS"));

                transmitter.File2StringSynchronizeContract(declarationFile, out _, out _, out _, out jobKey, out _);
                transmitter.File2StringGetStatusFromSynchronizeContract(declarationFile, jobKey, out _, out _, out _, out plausibility, out finished);
                File.WriteAllText(Out("plausibility4.xml"), plausibility);
                transmitter.File2FileGetResultFromSynchronizeContract(declarationFile, Out("plausibility4.xml"), "Distributor", null, null, null, Out("statistic4.xml"));
                Assert.True(finished);
                Assert.NotNull(Success(Read(Out("statistic4.xml")), "Statistic"));
            }
        }

        [Fact]
        public void DeclareSalaryGWSendsOnlyTheGatewayTypeTheLicenceAllows()
        {
            using (new Licence(TransmitterLicenseValueTypes.Requirements_OnlyProductionGateway, "declare"))
            {
                transmitter.File2FileDeclareSalaryGW(0, declarationFile, null, Out("gw-sent.xml"), null, out string jobKey, out _);
                transmitter.GetLastDeclarationId(out string declaration);
                Assert.Equal(jobKey, declaration);
                Assert.Equal(2, Read(Out("gw-sent.xml")).GetElementsByTagName("Person", "*").Count);
                Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileDeclareSalaryGW(1, declarationFile, null, null, null, out _, out _));
            }
        }

        [Fact]
        public void LocalFormsCreateTheEncryptedMessageWithTheDeclarationAndTheMarkedUserAgent()
        {
            using (new Licence())
            {
                transmitter.SetEncryption(true);
                transmitter.File2StringDeclareSalaryLocal(declarationFile, out string result, out string crypted, out string created, out _);
                transmitter.File2FileSynchronizeContractLocal(declarationFile, Out("local-r.xml"), Out("local-crypted.xml"), Out("local-created.xml"), out _);
                foreach (var (r, c, m) in new[] { (Read(result), Read(crypted), Read(created)), (Read(Out("local-r.xml")), Read(Out("local-crypted.xml")), Read(Out("local-created.xml"))) })
                {
                    Assert.Equal("true", r.SelectSingleNode("//success").InnerText);
                    Assert.Equal(2, m.GetElementsByTagName("Person", "*").Count);
                    Assert.Equal("Example payroll BrimeTra transmitter 4 (local)", UserAgentName(m));
                    Assert.Equal((0, 1), (c.GetElementsByTagName("Person", "*").Count, c.GetElementsByTagName("EncryptedData", "http://www.w3.org/2001/04/xmlenc#").Count));
                }
            }
        }

        [Fact]
        public void Transmitter3DeclaresAndSynchronizesToStatusAndTheDistributorsResult()
        {
            using (new Licence())
            {
                transmitter3.DeclareSalary(Declaration(), out _, out XmlDocument sent, out _, out XmlDocument plausibility, out bool finished, out _);
                transmitter3.GetContributionsFromDeclareSalary(Declaration(), plausibility, out _, out _, out _, out XmlDocument contributions);
                Assert.True(finished);
                Assert.Equal(2, sent.GetElementsByTagName("Person", "*").Count);
                Assert.NotNull(Success(contributions, "Statistic"));
                transmitter3.SynchronizeContract(Declaration(), out _, out _, out _, out plausibility, out finished, out _);
                transmitter3.GetResultFromSynchronizeContract(Declaration(), plausibility, out _, out _, out _, out XmlDocument contracts);
                Assert.True(finished);
                Assert.NotNull(Success(contracts, "Statistic"));

                transmitter3.DeclareSalaryDeferred(Declaration(), out _, out _, out _, out string declared, out _);
                transmitter3.GetStatusFromDeclareSalaryDeferred(Declaration(), declared, out _, out _, out _, out XmlDocument declaredState, out bool declaredFinished);
                transmitter3.SynchronizeContractDeferred(Declaration(), out _, out _, out _, out string synchronized, out _);
                transmitter3.GetStatusFromSynchronizeContractDeferred(Declaration(), synchronized, out _, out _, out _, out XmlDocument synchronizedState, out finished);
                Assert.True(declaredFinished && finished);
                Assert.NotEqual(declared, synchronized);
                Assert.NotNull(DistributorKey(declaredState));
                Assert.NotNull(DistributorKey(synchronizedState));
            }
        }

        [Fact]
        public void Transmitter3FileAndLocalFormsReadAndWriteTheirFiles()
        {
            using (new Licence())
            {
                transmitter3.File2FileDeclareSalary(declarationFile, null, Out("t3-sent.xml"), null, Out("t3-plausibility.xml"), out bool finished, out _);
                transmitter3.File2StringGetContributionsFromDeclareSalary(declarationFile, Out("t3-plausibility.xml"), out _, out _, out _, out string contributions);
                Assert.True(finished);
                Assert.Equal(2, Read(Out("t3-sent.xml")).GetElementsByTagName("Person", "*").Count);
                Assert.NotNull(Success(Read(contributions), "Statistic"));

                transmitter3.File2StringSynchronizeContract(declarationFile, out _, out _, out _, out string plausibility, out finished, out _);
                File.WriteAllText(Out("t3-plausibility2.xml"), plausibility);
                transmitter3.File2FileGetResultFromSynchronizeContract(declarationFile, Out("t3-plausibility2.xml"), null, null, null, Out("t3-contracts.xml"));
                Assert.True(finished);
                Assert.NotNull(Success(Read(Out("t3-contracts.xml")), "Statistic"));

                transmitter3.File2StringDeclareSalaryLocal(declarationFile, out _, out string created, out _);
                transmitter3.File2FileSynchronizeContractLocal(declarationFile, null, Out("t3-created.xml"), out _);
                foreach (XmlDocument message in new[] { Read(created), Read(Out("t3-created.xml")) })
                    Assert.Equal("Example payroll BrimeTra transmitter 4 (local)", UserAgentName(message));
            }
        }
    }
}
