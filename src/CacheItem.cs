using System;

/// <summary>An item of an ExpiringBucketCache: a node of one of its buckets, expiring after a timeout.</summary>
internal abstract class CacheItem : NodeVisitor {
    private readonly DateTime expirationTime;
    private DispatchTarget bucket;

    protected CacheItem(TimeSpan timeout) {
        expirationTime = DateTime.Now + timeout;
        extension = this;
    }

    internal DateTime ExpirationTime() => expirationTime;

    /// <summary>Whether the item has expired at <paramref name="now"/> (and is to be removed).</summary>
    internal abstract bool IsExpired(DateTime now);

    internal DispatchTarget GetBucket() => bucket;

    internal void SetBucket(DispatchTarget value) {
        bucket = value;
    }
}
