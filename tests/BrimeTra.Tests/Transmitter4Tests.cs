using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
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
        public void CheckInteroperabilityWithoutLicenceIsRefusedOnEveryCall()
        {
            Assert.Throws<ArgumentNullException>(() => transmitter.CheckInteroperability(""));
            string text = "x";
            Assert.Throws<TransmitterLicenseException>(() => transmitter.CheckInteroperability("id"));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.CheckInteroperabilityWithOperands("id", 1, 2, out _, out _, ref text, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.CheckInteroperabilityWithStringOperands("id", "1", "2", out _, out _, ref text, out _, 0));
        }

        [Fact]
        public void DeclareSalaryNeedsRequestContextAndLicence()
        {
            var empty = new XmlDocument();
            empty.LoadXml("<DeclareSalary/>");
            Assert.Throws<TransmitterException>(() => transmitter.DeclareSalary(empty, out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.DeclareSalary(Declaration(), out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileDeclareSalary(declarationFile, Out("r.xml"), Out("s.xml"), Out("m.xml"), out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2StringDeclareSalary(declarationFile, out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileDeclareSalaryGW(0, declarationFile, Out("r.xml"), Out("s.xml"), Out("m.xml"), out _, out _));
        }

        [Fact]
        public void DeclareSalaryLocalWithoutLicenceIsRefused()
        {
            Assert.Throws<TransmitterLicenseException>(() => transmitter.DeclareSalaryLocal(Declaration(), out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileDeclareSalaryLocal(declarationFile, Out("r.xml"), Out("c.xml"), Out("m.xml"), out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2StringDeclareSalaryLocal(declarationFile, out _, out _, out _, out _));
        }

        [Fact]
        public void StatusAndResultWithoutLicenceAreRefused()
        {
            Assert.Throws<TransmitterLicenseException>(() => transmitter.GetStatusFromDeclareSalary(Declaration(), "job", out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2StringGetStatusFromDeclareSalary(declarationFile, "job", out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.GetResultFromDeclareSalary(Declaration(), Declaration(), "Distributor", out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileGetResultFromDeclareSalary(declarationFile, declarationFile, "Distributor", Out("r.xml"), Out("s.xml"), Out("m.xml"), Out("d.xml")));
        }

        [Fact]
        public void SynchronizeContractWithoutLicenceIsRefused()
        {
            Assert.Throws<TransmitterLicenseException>(() => transmitter.SynchronizeContract(Declaration(), out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.SynchronizeContractLocal(Declaration(), out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.GetStatusFromSynchronizeContract(Declaration(), "job", out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.GetResultFromSynchronizeContract(Declaration(), Declaration(), "Distributor", out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2FileSynchronizeContract(declarationFile, Out("r.xml"), Out("s.xml"), Out("m.xml"), out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.File2StringGetResultFromSynchronizeContract(declarationFile, declarationFile, "Distributor", out _, out _, out _, out _));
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
        public void InstallCertificatesTakesTheRootAndRefusesUnlicensedOthers()
        {
            transmitter.InstallCertificates(service.File("root.cer"), null, null, null);
            Assert.Throws<TransmitterLicenseException>(() => transmitter.InstallCertificates(null, service.File("receiver.cer"), null, null));
            Assert.Throws<TransmitterLicenseException>(() => transmitter.InstallCertificates(null, null, service.File("transmitter.pfx"), StandInService.Password));
        }

        [Fact]
        public void Transmitter3OperationsWithoutLicenceAreRefused()
        {
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.DeclareSalary(Declaration(), out _, out _, out _, out XmlDocument _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.DeclareSalaryLocal(Declaration(), out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.DeclareSalaryDeferred(Declaration(), out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.GetStatusFromDeclareSalaryDeferred(Declaration(), "job", out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.GetContributionsFromDeclareSalary(Declaration(), Declaration(), out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.SynchronizeContract(Declaration(), out _, out _, out _, out XmlDocument _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.SynchronizeContractDeferred(Declaration(), out _, out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.GetResultFromSynchronizeContract(Declaration(), Declaration(), out _, out _, out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.File2FileDeclareSalary(declarationFile, Out("r.xml"), Out("s.xml"), Out("m.xml"), Out("p.xml"), out _, out _));
            Assert.Throws<TransmitterLicenseException>(() => transmitter3.File2StringSynchronizeContractLocal(declarationFile, out _, out _, out _));
            Assert.Throws<ArgumentNullException>(() => transmitter3.File2FileDeclareSalaryLocal(null, Out("r.xml"), Out("m.xml"), out _));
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
                Assert.NotNull(ahv.SelectSingleNode("//*[local-name()='AHV-AVS']/*[local-name()='Success']"));
                Assert.NotNull(statistic.SelectSingleNode("//*[local-name()='Statistic']/*[local-name()='Success']"));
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
                Assert.NotNull(ahv.SelectSingleNode("//*[local-name()='AHV-AVS']/*[local-name()='Success']"));
            }
        }
    }
}
