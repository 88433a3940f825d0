/*
 * Loads a license file and checks it against an RSA public key that is stored as an encrypted
 * resource in the assembly. The decryption helpers all end in OpenDecryptedStream, which derives a
 * Rijndael key and IV from a salt string and the assembly's public key token using Rfc2898 with
 * 1024 iterations, and returns a decrypting CryptoStream. LoadLicense decrypts the file the same
 * way, using the file name without extension as the password. It deserializes a License, verifies
 * the XML signature and records the outcome in the static license's Status, which GetLicense
 * returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Serialization;
using BrimeTra.Licensing;

internal sealed class LicenseLoader
{

	private static BrimeTra.Licensing.License license = new BrimeTra.Licensing.License();

	internal static void LoadLicense(string licenseFile)
	{
		// A missing file sets the status on the existing license object and touches nothing else.
		if (!File.Exists(licenseFile))
		{
			license.Status = LicenseStatus.LicenseFileNotFound;
			return;
		}

		try
		{
			string licenseXml = null;
			using (StreamReader reader = new StreamReader(OpenEncryptedResource("BrimeTra.Transmitter.license.public.xml", "license.public.xml", "BrimeTra.Transmitter")))
				licenseXml = reader.ReadToEnd();

			if (licenseXml == null)
				return;

			using (RSACryptoServiceProvider publicKey = new RSACryptoServiceProvider())
			{
				publicKey.FromXmlString(licenseXml);

				RSAParameters parameters = publicKey.ExportParameters(false);

				byte[] m = new byte[16];
				Array.Copy(parameters.Modulus, 32, m, 0, m.Length);

				byte[] salt = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
				// Rfc2898DeriveBytes needs a salt of at least 8 bytes. An assembly without a
				// strong name yields an empty token, so it is rejected here.
				if (salt == null || salt.Length < 8)
				{
					throw new ApplicationException(
						string.Format("The {0} assembly was not signed with a strong name.", Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
				}

				using (RijndaelManaged rijndael = new RijndaelManaged())
				{
					Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(Path.GetFileNameWithoutExtension(licenseFile), salt, 1024);
					// Successive GetBytes calls return successive derived bytes, so the key and IV
					// differ. With the RijndaelManaged defaults of a 256-bit key and a 128-bit
					// block, this takes 32 bytes and then 16.
					rijndael.Key = rfc.GetBytes(rijndael.KeySize / 8);
					rijndael.IV = rfc.GetBytes(rijndael.BlockSize / 8);
					rijndael.Mode = CipherMode.CBC;
					rijndael.Padding = PaddingMode.ISO10126;

					using (FileStream file = new FileStream(licenseFile, FileMode.Open, FileAccess.Read))
					using (CryptoStream stream1 = new CryptoStream(file, rijndael.CreateDecryptor(), CryptoStreamMode.Read))
					{
						byte[] buffer = new byte[1];
						using (MemoryStream ms = new MemoryStream())
						{
							int count;
							// The decrypted bytes are copied into memory one at a time until the
							// CryptoStream reports 0. This lets the content be read twice.
							while ((count = stream1.Read(buffer, 0, buffer.Length)) > 0)
							{
								ms.Write(buffer, 0, count);
							}
							ms.Position = 0;

							XmlSerializer serializer = new XmlSerializer(typeof(BrimeTra.Licensing.License));
							license = (BrimeTra.Licensing.License)serializer.Deserialize(ms);

							XmlDocument doc = new XmlDocument();
							// Deserialize leaves the position at the end, so the stream is rewound
							// before the XmlDocument loads the same bytes.
							ms.Position = 0;
							doc.Load(ms);

							ms.Position = 0;
							byte[] nonce = new byte[ms.Length];
							new RNGCryptoServiceProvider().GetNonZeroBytes(nonce);
							ms.Write(nonce, 0, nonce.Length);

							SignedXml signed = new SignedXml(doc);

							try
							{
								// Any failure while locating or loading the first XML-DSig
								// Signature element ends the check with MissingSignature.
								XmlNode signature = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
								signed.LoadXml((XmlElement)signature);
							}
							catch
							{
								license.Status = LicenseStatus.MissingSignature;
								return;
							}

							// The checks run in this order, so a bad signature wins over expiry.
							// An expiration of DateTime.MinValue means no expiry. Any other
							// LicenseType keeps the Status that was deserialized.
							if (!signed.CheckSignature(publicKey))
							{
								license.Status = LicenseStatus.InvalidSignature;
							}
							else if (license.ExpirationDateUtc != DateTime.MinValue && license.ExpirationDateUtc <= DateTime.UtcNow)
							{
								license.Status = LicenseStatus.EvaluationExpired;
							}
							else if (license.LicenseType == LicenseType.Evaluation)
							{
								license.Status = LicenseStatus.EvaluationMode;
							}
							else if (license.LicenseType == LicenseType.Licensed)
							{
								license.Status = LicenseStatus.Licensed;
							}
						}
					}
				}
			}
		}
		catch (Exception)
		{
			// Any exception, including a strong-name failure or a decryption or XML error, becomes
			// InvalidLicenseFile.
			license.Status = BrimeTra.Licensing.LicenseStatus.InvalidLicenseFile;
		}
	}

	/// <summary>
	/// Passes no fallback, so a failure returns null instead of throwing.
	/// </summary>
	public static Stream OpenEncryptedFile(string fileName)
	{
		return OpenEncryptedFileWithKey(fileName, null);
	}

	public static Stream OpenEncryptedFileWithKey(string fileName, string fallback)
	{
		// The file name without its extension serves as the key-derivation password.
		return OpenEncryptedResource(fileName, fallback, Path.GetFileNameWithoutExtension(fileName));
	}

	public static Stream OpenEncryptedResource(string fileName, string fallback, string salt)
	{
		byte[] saltData = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
		if (saltData == null || saltData.Length < 8)
		{
			throw new ApplicationException(
				string.Format("The {0} assembly was not signed with a strong name.", Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
		}

		return OpenDecryptedStream(fileName, fallback, salt, saltData);
	}

	public static Stream OpenDecryptedStream(string path, string fallback, string salt, byte[] saltData)
	{
		if (path == null)
			throw new ArgumentNullException("path");

		if (salt == null)
			throw new ArgumentNullException("salt");

		if (saltData == null)
			throw new ArgumentNullException("saltData");

		Stream stream1 = Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
		// When a fallback is given, a missing resource throws at once. The message key is chosen
		// by whether the fallback starts with the given prefix.
		if (stream1 == null && fallback != null)
			throw new BrimeTra.TransmitterException(string.Format(fallback.StartsWith("BrireLio") ? "Exception_stringTablesForDemoMode" : "Exception_stringTablesForEvaluationMode", fallback));

		try
		{
			// The returned CryptoStream reads from the resource stream, so the caller owns it and
			// must dispose it.
			using (RijndaelManaged rijndael = new RijndaelManaged())
			{
				Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(salt, saltData, 1024);
				rijndael.Key = rfc.GetBytes(rijndael.KeySize / 8);
				rijndael.IV = rfc.GetBytes(rijndael.BlockSize / 8);
				rijndael.Mode = CipherMode.CBC;
				rijndael.Padding = PaddingMode.ISO10126;

				return new CryptoStream(stream1, rijndael.CreateDecryptor(), CryptoStreamMode.Read);
			}
		}
		catch (Exception exc)
		{
			// With a fallback the failure is rethrown wrapped. Without one the result is null,
			// which callers must check.
			if (fallback != null)
				throw new BrimeTra.TransmitterException(string.Format(fallback.StartsWith("BrireLio") ? "Exception_stringTablesForDemoMode" : "Exception_stringTablesForEvaluationMode", fallback), exc);

			return null;
		}
	}

	public static BrimeTra.Licensing.License GetLicense()
	{
		return license;
	}
}
