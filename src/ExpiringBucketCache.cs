using System;
using System.Timers;
using System.Collections;
using System.Threading;

/// <summary>
/// Abstract class for holding and efficiently querying cached items. </summary>
internal abstract partial class ExpiringBucketCache {

    /// <summary>
    /// We use 13 of these, since that's a polite prime number
    /// </summary>
    private DispatchTarget[] tokenList;

    /// <summary>
    /// This index tells the next location to insert an item.
    /// It sweeps round-and-round the circular buffer.
    /// </summary>
    private int insertionIndex;

    /// <summary>
    /// How many objects have been inserted
    /// </summary>
    private int numInsertedObjects;

    /// <summary>
    /// Timer is used to schedule removal of stale entries in the cache
    /// </summary>
    private System.Timers.Timer cleanupSchedule = null;

    /// <summary>
    /// Synchronization object.
    /// </summary>
    private readonly object cleanupSync = new object();

    /// <summary>
    /// Construct a new cache whose expired items are removed after each cleanupPeriod.
    /// </summary>
    protected ExpiringBucketCache(TimeSpan cleanupPeriod) {
        //  Construct the list
        tokenList = new DispatchTarget[13];
        for (int i = 0; i < tokenList.Length; i++) {
            tokenList[i] = new DispatchTarget();
        }
        //  Setup the cleanup timer
        cleanupSchedule = new System.Timers.Timer(cleanupPeriod.TotalMilliseconds);
        // The timer fires once per start and never restarts on its own.
        cleanupSchedule.AutoReset = false;
        // No cleanup runs until the schedule is enabled.
        cleanupSchedule.Enabled = false;
        cleanupSchedule.Elapsed += new ElapsedEventHandler(this.OnTimedEvent);
    }

    /// <summary>
    /// Insert an item into the cache and update the cleanup schedule.
    /// </summary>
    /// <param name="cachedToken">the item to be inserted into this cache</param>
    /// <exception cref="ArgumentNullException">if <code>cachedToken</code> null.</exception>
    protected void AddItem (CacheItem cachedToken) {
        if (cachedToken == null) {
            throw new ArgumentNullException("cachedToken");
        }
        InsertInternal (cachedToken);
        AscertainCleanupScheduleState();
    }

    /// <summary>
    /// Hands an item already in the cache to RemoveInternal and updates the cleanup schedule.
    /// </summary>
    /// <param name="cachedToken">the item in this cache </param>
    /// <exception cref="ArgumentNullException">if <code>cachedToken</code> null.</exception>
    protected void ReplaceItem (CacheItem cachedToken) {
        if (cachedToken == null) {
            throw new ArgumentNullException("cachedToken");
        }
        RemoveInternal (cachedToken);
        AscertainCleanupScheduleState();
    }

    /// <summary>
    /// Removes expired items from the cache.
    /// This method runs when the cleanup timer elapses.
    /// </summary>
    private void OnTimedEvent(Object source, ElapsedEventArgs e) {
        // Items are copied out under each stripe's lock, and expired ones are removed after all
        // locks are released. Items inserted after a stripe is copied wait for a later pass.
        ArrayList tokens = new ArrayList();

        //  For each stripe, lock the stripe, take a snapshot of its items and unlock the stripe.
        for (int index = 0; index < tokenList.Length; index++) {
            DispatchTarget currentStripe = tokenList[index];

            // Only one stripe is locked at a time, so inserts into other stripes can continue
            // during the scan.
            lock (currentStripe) {
                // adding all the elements to the key collection
                LinkedListEnumerator e1 = tokenList[index].CreateContext();
                while (e1.MoveNext()) {
                    tokens.Add(e1.GetCurrentNode());
                }
                e1 = null;
            }
        }
        int keysCount = tokens.Count;
        //  Remove all expired items from the cache
        DateTime now = DateTime.Now;
        for (int index = 0; index < keysCount; index++) {
            if (((CacheItem) tokens[index]).IsExpired(now)) {
                RemoveInternal((CacheItem) tokens[index]);
            }
        }
        //  Cleanup.
        AscertainCleanupScheduleState();
    }

    /// <summary>
    /// Insert an item into the next stripe of the circular buffer.
    /// </summary>
    private void InsertInternal (CacheItem cachedToken) {
        int myIndex;

        // Take the next stripe index, wrapping around at the end of the array.
        int newIndex = insertionIndex;
        insertionIndex = newIndex + 1;
        // After stripe 12 is used, insertionIndex is 13, and the next call places its item in
        // stripe 0.
        if (newIndex >= tokenList.Length) {
            newIndex = 0;
            insertionIndex = 0;
        }
        myIndex = newIndex;

        DispatchTarget insertTable = tokenList[myIndex];
        lock (insertTable) {
            insertTable.AcceptSecond(cachedToken);
            // The item records its stripe while that stripe's lock is still held.
            cachedToken.SetBucket(insertTable);
            // Different stripes take different locks, so increments can run at the same time;
            // Interlocked keeps the count exact across them.
            Interlocked.Increment(ref numInsertedObjects);
        }
    }
}
