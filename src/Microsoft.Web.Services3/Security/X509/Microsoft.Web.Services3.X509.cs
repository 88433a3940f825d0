/*
 * Names four key-identifier modes, with explicit values zero to three.
 */
namespace Microsoft.Web.Services3.Security.X509
{
    public enum X509CertificateSkiMode
    {
        CAPI = 1,
        IssuerSerial = 3,
        RFC3280 = 0,
        ThumbprintSHA1 = 2
    }
}
