/*
 * Wraps one X509 certificate, handing it back unchanged from GetCertificate and showing its
 * subject distinguished name wherever ToString is used.
 */
using System.Security.Cryptography.X509Certificates;

internal sealed class CertificateHolder
{
	private readonly X509Certificate2 certificate;

	public CertificateHolder(X509Certificate2 certificate)
	{
		this.certificate = certificate;
	}

	public X509Certificate2 GetCertificate()
	{
		return certificate;
	}

	public override string ToString()
	{
		return certificate.SubjectName.Name;
	}
}
