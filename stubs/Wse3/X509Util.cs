// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.X509.X509Util): certificate checks on System.Security.Cryptography.X509Certificates.
using System.Security.Cryptography.X509Certificates;

namespace Microsoft.Web.Services3.Security.X509
{
    public static class X509Util
    {
        /// <summary>True unless a key usage extension leaves out digital signatures.</summary>
        public static bool SupportsDigitalSignature(X509Certificate2 certificate)
        {
            foreach (X509Extension e in certificate.Extensions)
            {
                X509KeyUsageExtension ku = e as X509KeyUsageExtension;
                if (ku != null) return (ku.KeyUsages & X509KeyUsageFlags.DigitalSignature) != 0;
            }
            return true;
        }
    }
}
