/*
 * Keeps two independent caches behind lazy, double-checked initialization. Fixed CacheEntry slots
 * are found through entryIndex by bxa under syncRoot, and the slot with the oldest bxc is
 * replaced. Byte buffers are held by key through weak references under bufferLock. A ring of
 * strong references keeps recent buffers from being collected. Reads return false until a write
 * has initialized the cache.
 */
using System;
using System.Collections.Generic;
internal sealed class PageCache
{
	private sealed class CachedBuffer
	{
		public byte[] Data;
		public bool IsPartial;
		public CachedBuffer(byte[] source, int offset, int count, bool isPartial)
		{
			this.Assign(source, offset, count, isPartial);
		}
		public void Assign(byte[] source, int offset, int count, bool isPartial)
		{
			this.Data = new byte[count];
			Buffer.BlockCopy(source, offset, this.Data, 0, count);
			this.IsPartial = isPartial;
		}
	}
	private readonly object syncRoot = new object();
	private CacheEntry[] entries;
	private Dictionary<int, CacheEntry> entryIndex;
	private volatile bool initialized;
	private CacheOptions options;
	private Dictionary<int, WeakReference> buffers;
	private object bufferLock;
	private int bufferCompactThreshold;
	private object[] recentBuffers;
	private int recentIndex;
	public PageCache(CacheOptions options)
	{
		this.options = options;
	}
	private void EnsureInitialized()
	{
		if (this.initialized)
		{
			return;
		}
		lock (this.syncRoot)
		{
			if (this.initialized)
			{
				return;
			}
			this.entries = new CacheEntry[this.options.aif()];
			for (int i = 0; i < this.options.aif(); i++)
			{
				this.entries[i] = new CacheEntry();
			}
			this.entryIndex = new Dictionary<int, CacheEntry>();
			this.buffers = new Dictionary<int, WeakReference>();
			this.bufferLock = new object();
			this.bufferCompactThreshold = this.options.aih();
			this.recentBuffers = new object[this.options.aij()];
			this.initialized = true;
		}
	}
	public void Store(CacheEntry entry)
	{
		this.EnsureInitialized();
		lock (this.syncRoot)
		{
			CacheEntry value;
			if (this.entryIndex.TryGetValue(entry.bxa, out value) && value != null)
			{
				value.bxc = entry.bxc;
				return;
			}
			// Picks the slot with the oldest bxc; stamps 3, 1 and 2 pick slot 1.
			int num = 0;
			DateTime d = this.entries[0].bxc;
			for (int i = 1; i < this.options.aif(); i++)
			{
				if (this.entries[i].bxc < d)
				{
					num = i;
					d = this.entries[i].bxc;
				}
			}
			value = this.entries[num];
			// A slot with no byte array is unused and gets one; otherwise its old key stays in the
			// index as a null tombstone.
			if (value.bwz == null)
			{
				value.bwz = new byte[this.options.aib()];
			}
			else
			{
				this.entryIndex[value.bxa] = null;
			}
			this.CopyEntry(entry, value);
			this.entryIndex[value.bxa] = value;
			// Tombstones build up in the index, so they are removed once it holds more than twice
			// the slot count; with 4 slots that happens at 9 keys.
			if (this.entryIndex.Count > this.options.aif() * 2)
			{
				this.RemoveEmptyEntries();
			}
		}
	}
	private void RemoveEmptyEntries()
	{
		Dictionary<int, CacheEntry> dictionary = this.entryIndex;
		List<int> list = new List<int>();
		foreach (KeyValuePair<int, CacheEntry> current in dictionary)
		{
			if (current.Value == null)
			{
				list.Add(current.Key);
			}
		}
		foreach (int key in list)
		{
			dictionary.Remove(key);
		}
	}
	/// <summary>
	/// The caller's entry must already hold a byte array of at least aib() bytes, because CopyEntry
	/// copies into it.
	/// </summary>
	public bool TryGet(int key, ref CacheEntry entry)
	{
		if (!this.initialized)
		{
			return false;
		}
		lock (this.syncRoot)
		{
			CacheEntry cached;
			if (this.entryIndex.TryGetValue(key, out cached) && cached != null)
			{
				this.CopyEntry(cached, entry);
				return true;
			}
		}
		return false;
	}
	private void CopyEntry(CacheEntry source, CacheEntry target)
	{
		// Stamping the source marks the cached slot as used on a hit, and gives a newly stored
		// entry the current time.
		source.bxc = DateTime.UtcNow;
		target.bxa = source.bxa;
		target.bxb = source.bxb;
		target.bxc = source.bxc;
		Buffer.BlockCopy(source.bwz, 0, target.bwz, 0, this.options.aib());
	}
	private void KeepAlive(object buffer)
	{
		// A buffer already in the ring is skipped; otherwise it overwrites the oldest position, so
		// the last aij() distinct buffers stay reachable.
		for (int i = 0; i < this.recentBuffers.Length; i++)
		{
			if (this.recentBuffers[i] == buffer)
			{
				return;
			}
		}
		this.recentBuffers[this.recentIndex] = buffer;
		this.recentIndex++;
		if (this.recentIndex == this.recentBuffers.Length)
		{
			this.recentIndex = 0;
		}
	}
	private void CompactBuffers()
	{
		if (this.buffers.Count < this.bufferCompactThreshold)
		{
			return;
		}
		// Keeps only live references and sets the next threshold to twice the survivors, but at
		// least 10; 7 survivors give 14.
		Dictionary<int, WeakReference> dictionary = new Dictionary<int, WeakReference>();
		foreach (KeyValuePair<int, WeakReference> current in this.buffers)
		{
			if (current.Value.IsAlive)
			{
				dictionary.Add(current.Key, current.Value);
			}
		}
		this.buffers = dictionary;
		this.bufferCompactThreshold = System.Math.Max(dictionary.Count * 2, 10);
	}
	public void WriteBytes(int key, byte[] data, int offset, int count, bool isPartial)
	{
		this.EnsureInitialized();
		lock (this.bufferLock)
		{
			WeakReference weakReference;
			CachedBuffer buffer = null;
			if (this.buffers.TryGetValue(key, out weakReference))
			{
				buffer = (weakReference.Target as CachedBuffer);
				// A live buffer is replaced only when it is shorter than count; a long enough one
				// keeps its old bytes and partial flag.
				if (buffer != null && buffer.Data.Length < count)
				{
					buffer.Assign(data, offset, count, isPartial);
				}
			}
			if (buffer == null)
			{
				this.CompactBuffers();
				buffer = new CachedBuffer(data, offset, count, isPartial);
				this.buffers[key] = new WeakReference(buffer);
			}
			this.KeepAlive(buffer);
		}
	}
	public bool ReadBytes(int key, byte[] data, int offset, int count, out int read)
	{
		read = 0;
		if (!this.initialized)
		{
			return false;
		}
		CachedBuffer buffer;
		bool result;
		lock (this.bufferLock)
		{
			WeakReference weakReference;
			if (!this.buffers.TryGetValue(key, out weakReference))
			{
				result = false;
			}
			else
			{
				buffer = (weakReference.Target as CachedBuffer);
				if (buffer == null)
				{
					result = false;
				}
				else
				{
					int num = buffer.Data.Length;
					read = count;
					// A shorter buffer serves the request only if it is marked partial, and then
					// returns just its own length; 40 stored bytes for 100 requested reads 40.
					if (num < count)
					{
						if (!buffer.IsPartial)
						{
							result = false;
							return result;
						}
						read = num;
					}
					Buffer.BlockCopy(buffer.Data, 0, data, offset, read);
					this.KeepAlive(buffer);
					result = true;
				}
			}
		}
		return result;
	}
}
