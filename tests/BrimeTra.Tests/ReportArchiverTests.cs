using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace BrimeTra.Tests
{
    /// <summary>The report archive of a call, where the machine's Logging settings ask for one (Transmitter4's ReportArchiver).</summary>
    [Collection("service")]
    public class ReportArchiverTests
    {
        private readonly StandInService service;
        public ReportArchiverTests(StandInService service) { this.service = service; }

        [Fact]
        public void ADeclarationIsArchivedUnderItsCompanyAndOutcome()
        {
            string reports = service.File("reports"), settings = @"Software\Wicked Cool Little Utilities\BrimeTra\Transmitter4\Logging";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(settings))
            {
                key.SetValue("LogPath", reports);
                key.SetValue("DefaultLogging", 0);
            }
            var transmitter = new Transmitter4();
            transmitter.SetUrl(service.Url);
            transmitter.SetTransmitterCertificate(new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password).Thumbprint, Transmitter4.CertificateSearchMode.FindByThumbprint);
            transmitter.SetReceiverCertificate(new X509Certificate2(service.File("receiver.cer")).Thumbprint, Transmitter4.CertificateSearchMode.FindByThumbprint);
            var declaration = new XmlDocument();
            declaration.Load(Path.Combine(service.Examples, "declaration.xml"));
            try
            {
                using (new Licence()) transmitter.DeclareSalary(declaration, out _, out _, out _, out _, out _);
            }
            finally { Registry.LocalMachine.DeleteSubKeyTree(settings); }
            string report = Assert.Single(Directory.GetDirectories(reports));
            Assert.EndsWith("_DeclareSalary_SalaryDeclaration_Muster AG_OK_RESULT_BrimeTra", report);
            Assert.Equal(new[] { "OperationResult.xml", "Request.xml", "Response.xml", "SignedRequest.xml" },
                Array.ConvertAll(Directory.GetFiles(report), f => Path.GetFileName(f)).OrderBy(f => f));
        }
    }
}
