/*
 * Rejects a repeated nonce by keeping each registered nonce in a hash set, plus an ordered list of
 * expiry entries, until its window and the configured time tolerance have passed. RegisterNonce
 * holds a lock on the set and first purges expired entries from the front of the list. It then
 * throws on a duplicate, or records the new nonce in both collections so the two stay in step.
 */
using System;
using System.Collections;
using Microsoft.Web.Services3.Configuration;

/// <summary>
/// Remembers nonces for a limited time so that a replayed message is rejected.
/// </summary>
internal sealed class ReplayCache
{
    private TimeSpan _window;
    private Hashtable _nonces;
    private ArrayList _entries;

    public ReplayCache(TimeSpan window)
    {
        _window = window;
        _nonces = new Hashtable();
        _entries = new ArrayList();
    }

    public void RegisterNonce(string nonce)
    {
        // The lock guards both collections, and RemoveExpired relies on being called only from
        // inside it.
        lock (_nonces)
        {
            RemoveExpired();
            if (_nonces.Contains(nonce))
            {
                throw new InvalidOperationException(
                    LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539992068), new object[] { nonce }));
            }
            // Entries are appended in registration order, with expiry counted from the current
            // time. Their expiry times therefore rise along the list while the window and
            // tolerance stay the same, and RemoveExpired depends on that order.
            DateTime expires = DateTime.UtcNow + _window + WebServicesConfiguration.SecurityConfiguration.TimeToleranceInSeconds;
            _nonces.Add(nonce, null);
            _entries.Add(new NonceEntry(nonce, expires));
        }
    }

    private void RemoveExpired()
    {
        // Starts at the full count so that, when every entry has expired, the loop ends without
        // breaking and all entries are removed. Example: with expiries t+1, t+2 and t+9 at time
        // t+3, the loop breaks at index 2 and removes the first two.
        int expiredCount = _entries.Count;
        for (int i = 0; i < _entries.Count; i++)
        {
            NonceEntry entry = (NonceEntry)_entries[i];
            if (entry.IsExpired())
            {
                _nonces.Remove(entry.GetNonce());
            }
            else
            {
                expiredCount = i;
                break;
            }
        }
        if (expiredCount > 0)
        {
            _entries.RemoveRange(0, expiredCount);
        }
    }

    private sealed class NonceEntry
    {
        private string _nonce;
        private DateTime _expires = DateTime.MaxValue;

        public NonceEntry(string nonce, DateTime expires)
        {
            _nonce = nonce;
            _expires = expires;
        }

        public string GetNonce()
        {
            return _nonce;
        }

        public bool IsExpired()
        {
            return DateTime.UtcNow > _expires;
        }
    }
}
