using System;
using System.Security.Cryptography.X509Certificates;
using BrimeTra.BrireLioSvc;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using Xunit;

namespace BrimeTra.Tests
{
    /// <summary>
    /// The SOAP pipeline the transmitters' CheckState builds (their licence checks left aside): the request signed, and
    /// encrypted when asked, answered by the stand-in service and the answer checked by the transmitters' own filters.
    /// </summary>
    [Collection("service")]
    public class PipelineTests
    {
        private readonly StandInService service;

        public PipelineTests(StandInService service)
        {
            this.service = service;
            service.AddToStores();
        }

        private static object Create(string typeName, params object[] args)
        {
            return Activator.CreateInstance(typeof(Transmitter5).Assembly.GetType(typeName, true), args);
        }

        private SalaryDeclarationService Service(bool encrypt)
        {
            var client = new X509TokenProvider(StoreLocation.CurrentUser, StoreName.My,
                new X509Certificate2(service.File("transmitter.pfx"), StandInService.Password).Thumbprint, X509FindType.FindByThumbprint);
            var receiver = new X509TokenProvider(StoreLocation.CurrentUser, StoreName.TrustedPeople,
                new X509Certificate2(service.File("receiver.cer")).Thumbprint, X509FindType.FindByThumbprint);
            var options = (MutualCertificate10Assertion)Create("SecurityOptions", true);
            options.ClientX509TokenProvider = client;
            options.ServiceX509TokenProvider = receiver;
            options.Protection.Request.EncryptBody = options.Protection.Response.EncryptBody = encrypt;
            options.Protection.Fault.SignatureOptions = SignatureOptions.IncludeNone;
            var policy = new Policy();
            policy.Assertions.Add((PolicyAssertion)Create("ClientOutputAssertion"));
            policy.Assertions.Add((PolicyAssertion)Create("SchemaValidationAssertion"));
            policy.Assertions.Add(options);
            policy.Assertions.Add((PolicyAssertion)Create("X509SecurityAssertion", client.GetToken(), true, encrypt));
            var proxy = new SalaryDeclarationService { Url = service.Url };
            proxy.SetPolicy(policy);
            return proxy;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CheckInteroperabilityIsAnsweredThroughTheSecuredPipeline(bool encrypt)
        {
            var userAgent = new UserAgentType { Name = "test", Version = "1.0" };
            string text = "Grüße äöü";
            DateTime time = DateTime.Now;
            bool accepted = Service(encrypt).CheckInteroperability(ref userAgent, ref text, 999000000000.00M, 0.01M, ref time, "id",
                out bool firstOperandIsCorrect, out decimal addition, out decimal subtraction);
            Assert.True(accepted && firstOperandIsCorrect);
            Assert.Equal(999000000000.01M, addition);
            Assert.Equal(998999999999.99M, subtraction);
            Assert.Equal("Grüße äöü", text);
        }
    }
}
