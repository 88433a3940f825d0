/*
 * Ways a certificate's subject key identifier is computed or matched.
 */
namespace Microsoft.Web.Services3.Security.X509
{
    public enum X509CertificateSkiMode
    {
        RFC3280,
        CAPI,
        ThumbprintSHA1,
        IssuerSerial
    }
}
