/*
 * Finds X.509 certificates in one named certificate store, at the store location set in the WSE
 * security configuration, and caches each result per instance. Two shared instances exist, each
 * with its own store name. Issuer-and-serial lookups enumerate the store themselves and search
 * without holding their lock. Key-identifier and subject-name lookups call X509Util while holding
 * theirs. Each cache has its own lock, so different kinds of lookup don't block each other, and a
 * lookup that finds nothing is not cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Security.X509;

internal sealed class CertificateLocator
{
    private string storeName;
    private HybridDictionary subjectNameCache = new HybridDictionary();
    private object subjectNameLock = new object();
    private HybridDictionary keyIdentifierCache = new HybridDictionary();
    private object keyIdentifierLock = new object();
    /// <summary>
    /// Keyed by the formatted issuer and serial pair; the dictionary object itself is used as its
    /// lock.
    /// </summary>
    private Dictionary<string, X509Certificate2> issuerSerialCache = new Dictionary<string, X509Certificate2>();

    private CertificateLocator(string name)
    {
        storeName = name;
    }

    public static CertificateLocator PrimaryLocator = new CertificateLocator(StringDecryptor.ResolveString(1891799627));
    public static CertificateLocator SecondaryLocator = new CertificateLocator(StringDecryptor.ResolveString(1891799602));

    public X509Certificate2 FindByIssuerAndSerial(string issuerName, string serialNumber)
    {
        if (issuerName == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891799584));
        }

        if (serialNumber == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891799583));
        }

        X509Certificate2 found = null;
        string cacheKey = string.Format(CultureInfo.InvariantCulture, StringDecryptor.ResolveString(1891799564), new object[] { issuerName, serialNumber });
        lock (issuerSerialCache)
        {
            issuerSerialCache.TryGetValue(cacheKey, out found);
        }

        if (found == null)
        {
            X509Store store = new X509Store(storeName, WebServicesConfiguration.SecurityConfiguration.StoreLocation);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection certificates = store.Certificates;
                bool matched = false;
                foreach (X509Certificate2 certificate in certificates)
                {
                    // Matching is exact, case-sensitive string equality on the issuer's
                    // distinguished name and on the serial as GetSerialNumberString formats it;
                    // the matched flag keeps the first match even if later certificates also
                    // match.
                    if (!matched && (issuerName.Equals(certificate.IssuerName.Name) && serialNumber.Equals(certificate.GetSerialNumberString())))
                    {
                        found = certificate;
                        matched = true;
                    }
                    else
                    {
                        // Every certificate not returned, including later duplicates of a match,
                        // is reset so its resources are released.
                        certificate.Reset();
                    }
                }
            }
            finally
            {
                store.Close();
            }

            if (found != null)
            {
                lock (issuerSerialCache)
                {
                    // Another thread may have stored this key while the lock was released for the
                    // search; its entry is kept and returned, so callers share one instance.
                    if (issuerSerialCache.ContainsKey(cacheKey))
                    {
                        found = issuerSerialCache[cacheKey];
                    }
                    else
                    {
                        issuerSerialCache[cacheKey] = found;
                    }
                }
            }
        }

        return found;
    }

    public X509Certificate2 FindByKeyIdentifier(byte[] keyIdentifier)
    {
        ByteArrayKey cacheKey = new ByteArrayKey(keyIdentifier);
        lock (keyIdentifierLock)
        {
            if (keyIdentifierCache.Contains(cacheKey))
            {
                return keyIdentifierCache[cacheKey] as X509Certificate2;
            }

            X509Certificate2 found = null;
            X509Certificate2Collection candidates = X509Util.FindCertificateByKeyIdentifier(keyIdentifier, WebServicesConfiguration.SecurityConfiguration.StoreLocation, storeName);
            // Only a unique match is accepted: zero or several candidates give null, and null is
            // not cached.
            if (candidates != null && candidates.Count == 1)
            {
                found = candidates[0];
            }

            if (found != null)
            {
                keyIdentifierCache[cacheKey] = found;
            }

            return found;
        }
    }

    public X509Certificate2Collection FindBySubjectName(string subjectName)
    {
        lock (subjectNameLock)
        {
            if (subjectNameCache.Contains(subjectName))
            {
                return subjectNameCache[subjectName] as X509Certificate2Collection;
            }

            X509Certificate2Collection found = X509Util.FindCertificateBySubjectName(subjectName, WebServicesConfiguration.SecurityConfiguration.StoreLocation, storeName);
            if (found != null)
            {
                // Any non-null collection is cached, even an empty one, and later callers receive
                // that same collection object.
                subjectNameCache[subjectName] = found;
            }

            return found;
        }
    }
}
