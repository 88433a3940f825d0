// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.X509.X509Util): certificate checks and store look-ups on
// System.Security.Cryptography.X509Certificates.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.Tokens;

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

        /// <summary>The certificates of the store whose key identifier (subject key identifier, else the SHA-1 of the key) is the given one.</summary>
        public static X509Certificate2Collection FindCertificateByKeyIdentifier(byte[] keyIdentifier, StoreLocation location, string storeName)
        {
            X509Certificate2Collection found = new X509Certificate2Collection();
            KeyIdentifier wanted = new KeyIdentifier(keyIdentifier);
            foreach (X509Certificate2 c in Open(location, storeName))
                if (wanted.Equals(new X509SecurityToken(c).KeyIdentifier)) found.Add(c);
            return found;
        }

        public static X509Certificate2Collection FindCertificateBySubjectName(string subjectName, StoreLocation location, string storeName)
        {
            return Open(location, storeName).Find(X509FindType.FindBySubjectName, subjectName, false);
        }

        private static X509Certificate2Collection Open(StoreLocation location, string storeName)
        {
            X509Store store = new X509Store(storeName, location);
            try
            {
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                return new X509Certificate2Collection(store.Certificates); // Mono's Close() empties the store's own collection
            }
            catch (CryptographicException) { return new X509Certificate2Collection(); }
            finally { store.Close(); }
        }
    }
}
