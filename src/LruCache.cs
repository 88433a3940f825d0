/*
 * Keeps a bounded key-to-value map in which each key also carries a UTC time stamp of its last
 * write or read, so the least recently used key can be found and dropped. Two Hashtables, table
 * and timeStamps, are kept in step by every write and removal. Reads through the indexer or
 * ContainsKey refresh the stamp of a key that is present. Once the count reaches maxEntries,
 * AddEvictingOldest evicts a key through GetOldestKey before inserting, and returns the evicted
 * key to the caller.
 */
using System;
using System.Collections;

internal sealed class LruCache {
    #region Instance Variables

    /// <summary>
    /// Capacity is checked only by AddEvictingOldest; writes through the indexer setter can grow
    /// the map past it.
    /// </summary>
    private int maxEntries;
    private Hashtable timeStamps;
    private Hashtable table;

    #endregion Instance Variables

    #region Constructors

    public LruCache(int max) {
        this.maxEntries = max;
        this.timeStamps = new Hashtable(max);
        this.table = new Hashtable(max);
    }

    #endregion Constructors

   #region Public Methods

    public object this[object key] {
        get {
            this.VerifyTimeStampKey(key);
            return this.table[key];
        }
        set {
            // A new key gets a stamp through Add, and an existing key is restamped, so a write
            // also counts as a use.
            if (this.table[key] == null) {
                this.timeStamps.Add(key, DateTime.UtcNow);
            } else {
                this.timeStamps[key] = DateTime.UtcNow;
            }
            
            this.table[key] = value;
        }
    }

    public object AddEvictingOldest(object key, object value) {
        object oldestKey = null;
        // If we're at capacity, remove the oldest entry
        if (this.GetCount() >= this.maxEntries) {
            oldestKey = this.GetOldestKey();
        }

        // Add throws ArgumentException on a duplicate key, so a key that is already present must
        // be updated through the indexer instead.
        this.timeStamps.Add(key, DateTime.UtcNow);
        this.table.Add(key, value);

        return oldestKey;
    }

    public void Clear() {
        this.timeStamps.Clear();
        this.table.Clear();
    }

    public bool ContainsKey(object key) {
        this.VerifyTimeStampKey(key);
        return this.table.Contains(key);
    }

    public int GetCount() {
        return this.table.Count;
    }

    public IEnumerator GetEntryEnumerator() {
        return this.table.GetEnumerator();
    }

    #endregion Public Methods

    #region Internal Methods

    private object GetOldestKey() {
        object oldestKey = null;
        DateTime oldest = DateTime.MinValue;
        
        IEnumerator enumerator = this.table.Keys.GetEnumerator();
        while (enumerator.MoveNext()) {
            object key = enumerator.Current;
            // The first key seeds the minimum; after that a key wins only when its stamp is
            // strictly earlier, so ties keep the key enumerated first. For example, stamps 10:00,
            // 09:00 and 09:00 pick the first 09:00 key.
            if (oldestKey == null || oldest.CompareTo(this.timeStamps[key]) > 0) {
                oldestKey = key;
                oldest = (DateTime)this.timeStamps[key];
            }
        }

        // The oldest entry is removed from both tables here, before the caller inserts the new
        // key.
        this.Remove(oldestKey);
        return oldestKey;
    }

    public void Remove(object key) {
        this.timeStamps.Remove(key);
        this.table.Remove(key);
    }

    /// <summary>
    /// Callers can lock on table's SyncRoot around a sequence of calls; no method here takes that
    /// lock itself.
    /// </summary>
    public object GetSyncRoot() {
        return this.table.SyncRoot;
    }

    private void VerifyTimeStampKey(object key) {
        // This method is called by the indexer (getter) and ContainsKey.
        if (this.timeStamps[key] != null) {
            // Mark this record as being "used" so that when
            // we reach our max, we will throw away records
            // that are "old".
            this.timeStamps[key] = DateTime.UtcNow;
        }
    }
    
    public System.Collections.ICollection GetValues() {
        return this.table.Values;
    }

    #endregion Internal Methods

}
