/// <summary>
/// Reads an encrypted, signed license file into a shared static License and sets its Status.
/// LoadLicense derives a Rijndael key and IV from the file's base name and the assembly's public
/// key token, then decrypts and deserializes the file. It then checks the file's XML signature
/// against an RSA public key that OpenEncryptedResource reads from an embedded resource. The
/// resource helpers use the same derivation, with OpenNamedResource using the resource's base name
/// as the password. GetLicense returns whatever the last load left, or the instance built at type
/// initialization if LoadLicense never ran.
/// </summary>
internal sealed class LicenseLoader {
    private static BrimeTra.Licensing.License license = new BrimeTra.Licensing.License();
    internal static void LoadLicense(string path) {
        if (!System.IO.File.Exists(path)) {
            // A missing file keeps the current License object and changes only its Status.
            license.Status = BrimeTra.Licensing.LicenseStatus.LicenseFileNotFound;
            return;
        }
        try {
            string publicKeyXml = null;
            using (System.IO.StreamReader reader = new System.IO.StreamReader(OpenEncryptedResource(ResourceStrings.GetString(862007468), ResourceStrings.GetString(862007432), ResourceStrings.GetString(862007516)))) {
                publicKeyXml = reader.ReadToEnd();
            }
            if (publicKeyXml != null) {
                using (System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider()) {
                    rsa.FromXmlString(publicKeyXml);
                    byte[] salt = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
                    // A missing or short public key token stops the load here, because
                    // Rfc2898DeriveBytes needs a salt of at least 8 bytes.
                    if (salt == null || salt.Length < 8) {
                        throw new System.ApplicationException(string.Format(ResourceStrings.GetString(862007505), System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location)));
                    }
                    System.Security.Cryptography.RijndaelManaged cipher = new System.Security.Cryptography.RijndaelManaged();
                    // This is PBKDF2 with 1024 iterations. With Rijndael's default 256-bit key and
                    // 128-bit block, the first 32 bytes become the key and the next 16 the IV, so
                    // swapping the two GetBytes calls changes both.
                    System.Security.Cryptography.Rfc2898DeriveBytes keyDerivation = new System.Security.Cryptography.Rfc2898DeriveBytes(System.IO.Path.GetFileNameWithoutExtension(path), salt, 1024);
                    cipher.Key = keyDerivation.GetBytes(cipher.KeySize / 8);
                    cipher.IV = keyDerivation.GetBytes(cipher.BlockSize / 8);
                    cipher.Mode = System.Security.Cryptography.CipherMode.CBC;
                    // CBC mode and ISO10126 padding must match how the file was encrypted; a
                    // mismatch throws during reading and ends in InvalidLicenseFile.
                    cipher.Padding = System.Security.Cryptography.PaddingMode.ISO10126;
                    using (System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    using (System.Security.Cryptography.CryptoStream decrypted = new System.Security.Cryptography.CryptoStream(file, cipher.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read))
                    using (System.IO.MemoryStream content = new System.IO.MemoryStream()) {
                        byte[] buffer = new byte[1];
                        int read;
                        // The decrypted bytes are copied one per Read into memory, so they can be
                        // parsed twice.
                        while ((read = decrypted.Read(buffer, 0, buffer.Length)) > 0) {
                            content.Write(buffer, 0, read);
                        }
                        content.Seek(0L, System.IO.SeekOrigin.Begin);
                        System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                        readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        // With DTDs prohibited and no resolver, no external content is fetched.
                        // The deserialized License replaces the shared one before its signature is
                        // checked.
                        license = (BrimeTra.Licensing.License)new System.Xml.Serialization.XmlSerializer(typeof(BrimeTra.Licensing.License)).Deserialize(System.Xml.XmlReader.Create(content, readerSettings));
                        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                        document.XmlResolver = null;
                        content.Seek(0L, System.IO.SeekOrigin.Begin);
                        // The same bytes are loaded again as a DOM, because SignedXml verifies
                        // against an XmlDocument.
                        document.Load(content);
                        content.Seek(0L, System.IO.SeekOrigin.Begin);
                        // Once both parsed forms exist, the decrypted bytes in memory are
                        // overwritten from the start with random non-zero bytes of the same
                        // length.
                        byte[] noise = new byte[content.Length];
                        new System.Security.Cryptography.RNGCryptoServiceProvider().GetNonZeroBytes(noise);
                        content.Write(noise, 0, noise.Length);
                        System.Security.Cryptography.Xml.SignedXml signedXml = new System.Security.Cryptography.Xml.SignedXml(document);
                        try {
                            // If no matching element exists, the indexer returns null and LoadXml
                            // throws, which is reported as MissingSignature rather than
                            // InvalidLicenseFile.
                            System.Xml.XmlNode signature = document.GetElementsByTagName(ResourceStrings.GetString(862048135), ResourceStrings.GetString(862034762))[0];
                            signedXml.LoadXml((System.Xml.XmlElement)signature);
                        } catch {
                            license.Status = BrimeTra.Licensing.LicenseStatus.MissingSignature;
                            return;
                        }
                        // Checks run in order: signature, then expiry, where a default DateTime
                        // means no expiry, then license type. Any other type keeps the Status that
                        // came from deserialization.
                        if (!signedXml.CheckSignature(rsa)) {
                            license.Status = BrimeTra.Licensing.LicenseStatus.InvalidSignature;
                        } else if (license.ExpirationDateUtc != default(System.DateTime) && license.ExpirationDateUtc <= System.DateTime.UtcNow) {
                            license.Status = BrimeTra.Licensing.LicenseStatus.EvaluationExpired;
                        } else if (license.LicenseType == BrimeTra.Licensing.LicenseType.Evaluation) {
                            license.Status = BrimeTra.Licensing.LicenseStatus.EvaluationMode;
                        } else if (license.LicenseType == BrimeTra.Licensing.LicenseType.Licensed) {
                            license.Status = BrimeTra.Licensing.LicenseStatus.Licensed;
                        }
                    }
                }
            }
        } catch (System.Exception) {
            // Any failure, including a bad key, padding or XML, ends here, even after the shared
            // License has already been replaced.
            license.Status = BrimeTra.Licensing.LicenseStatus.InvalidLicenseFile;
        }
    }
    public static System.IO.Stream OpenResourceStream(string resourceName) {
        return OpenNamedResource(resourceName, null);
    }
    public static System.IO.Stream OpenNamedResource(string resourceName, string displayName) {
        // The password is the resource name without its extension, so "a.b.xml" gives "a.b".
        return OpenEncryptedResource(resourceName, displayName, System.IO.Path.GetFileNameWithoutExtension(resourceName));
    }
    public static System.IO.Stream OpenEncryptedResource(string resourceName, string displayName, string password) {
        byte[] salt = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
        if (salt == null || salt.Length < 8) {
            throw new System.ApplicationException(string.Format(ResourceStrings.GetString(862007351), System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location)));
        }
        return DecryptResource(resourceName, displayName, password, salt);
    }
    public static System.IO.Stream DecryptResource(string resourceName, string displayName, string password, byte[] salt) {
        if (resourceName == null) {
            throw new System.ArgumentNullException(ResourceStrings.GetString(862035989));
        }
        if (password == null) {
            throw new System.ArgumentNullException(ResourceStrings.GetString(862042249));
        }
        if (salt == null) {
            throw new System.ArgumentNullException(ResourceStrings.GetString(862007326));
        }
        System.IO.Stream resource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        // Without a displayName, a missing resource is not reported here. Building the
        // CryptoStream over null then throws, and the catch returns null.
        if (resource == null && displayName != null) {
            throw new ResourceNotFoundException(displayName);
        }
        try {
            using (System.Security.Cryptography.RijndaelManaged cipher = new System.Security.Cryptography.RijndaelManaged()) {
                System.Security.Cryptography.Rfc2898DeriveBytes keyDerivation = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 1024);
                cipher.Key = keyDerivation.GetBytes(cipher.KeySize / 8);
                cipher.IV = keyDerivation.GetBytes(cipher.BlockSize / 8);
                cipher.Mode = System.Security.Cryptography.CipherMode.CBC;
                cipher.Padding = System.Security.Cryptography.PaddingMode.ISO10126;
                return new System.Security.Cryptography.CryptoStream(resource, cipher.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read);
            }
        } catch (System.Exception exception) {
            // With a displayName, any failure becomes a ResourceNotFoundException wrapping the
            // cause; without one, callers get null.
            if (displayName != null) {
                throw new ResourceNotFoundException(displayName, exception);
            }
            return null;
        }
    }
    public static BrimeTra.Licensing.License GetLicense() {
        return license;
    }
}
