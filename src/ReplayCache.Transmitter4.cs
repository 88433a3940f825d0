/// <summary>
/// Rejects a nonce that is seen again within its lifetime. RegisterNonce locks the nonce table,
/// purges expired entries, throws InvalidOperationException for a nonce still present, and
/// otherwise records it with an expiry of now plus the lifetime plus the configured time tolerance.
/// Entries are appended in registration order. PurgeExpired must run under that lock and removes
/// entries from the front up to the first live one. If every entry has expired, the loop never
/// breaks and the whole list is cleared. For example, with [expired, expired, live] it removes two
/// entries and their nonces.
/// </summary>
internal sealed class ReplayCache
{
    private sealed class CacheEntry
    {
        private string nonce;
        private System.DateTime expiry = System.DateTime.MaxValue;

        public CacheEntry(string entryNonce, System.DateTime entryExpiry)
        {
            nonce = entryNonce;
            expiry = entryExpiry;
        }

        public string GetNonce()
        {
            return nonce;
        }

        public bool IsExpired()
        {
            return System.DateTime.UtcNow > expiry;
        }
    }

    private System.TimeSpan lifetime;
    private System.Collections.Hashtable nonces;

    private System.Collections.ArrayList entries;

    public ReplayCache(System.TimeSpan entryLifetime)
    {
        lifetime = entryLifetime;
        nonces = new System.Collections.Hashtable();
        entries = new System.Collections.ArrayList();
    }

    public void RegisterNonce(string nonce)
    {
        System.Collections.Hashtable syncRoot;
        lock (syncRoot = nonces)
        {
            PurgeExpired();
            if (nonces.Contains(nonce))
            {
                string format = StringDecryptor.ResolveString(1891782153);
                object[] args = new object[1];

                args[0] = nonce;
                throw new System.InvalidOperationException(MessageFormatter.Format(format, args));
            }

            System.DateTime expiry = System.DateTime.UtcNow + lifetime + Microsoft.Web.Services3.Configuration.WebServicesConfiguration.SecurityConfiguration.TimeToleranceInSeconds;
            nonces.Add(nonce, null);
            entries.Add(new CacheEntry(nonce, expiry));
        }
    }

    // Called after acquiring a lock
    private void PurgeExpired()
    {
        int expiredCount = entries.Count;
        for (int index = 0; index < entries.Count; index++)
        {
            CacheEntry entry = (CacheEntry)entries[index];
            if (entry.IsExpired())
            {
                nonces.Remove(entry.GetNonce());
            }
            else
            {
                expiredCount = index;
                break;
            }
        }

        if (expiredCount > 0)
        {
            entries.RemoveRange(0, expiredCount);
        }
    }
}
