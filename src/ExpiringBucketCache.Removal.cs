using System.Threading;

internal abstract partial class ExpiringBucketCache {
    /// <summary>Unlinks an item from its stripe.</summary>
    private void RemoveInternal (CacheItem cachedToken) {
        DispatchTarget bucket = cachedToken.GetBucket();
        if (bucket == null) {
            return;
        }
        lock (bucket) {
            if (cachedToken.GetBucket() != bucket) {
                return;
            }
            cachedToken.Unlink();
            cachedToken.SetBucket(null);
            Interlocked.Decrement(ref numInsertedObjects);
        }
    }

    /// <summary>Runs the cleanup timer while the cache holds items, stops it when it is empty.</summary>
    private void AscertainCleanupScheduleState() {
        lock (cleanupSync) {
            cleanupSchedule.Enabled = numInsertedObjects > 0;
        }
    }
}
