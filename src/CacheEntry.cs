using System;

// One page PageCache keeps: its key (bxa), its bytes (bwz), how many of them hold data (bxb) and when it was last used (bxc).
internal sealed class CacheEntry
{
	public byte[] bwz;
	public int bxa;
	public int bxb;
	public DateTime bxc;
}

// PageCache's sizes: pages kept (aif), bytes in a page (aib), buffers before they are compacted (aih), buffers kept alive (aij).
internal sealed class CacheOptions
{
	private readonly int pageCount;
	private readonly int pageSize;
	private readonly int compactThreshold;
	private readonly int recentCount;

	public CacheOptions(int pageCount, int pageSize, int compactThreshold, int recentCount)
	{
		this.pageCount = pageCount;
		this.pageSize = pageSize;
		this.compactThreshold = compactThreshold;
		this.recentCount = recentCount;
	}

	public int aif() => pageCount;

	public int aib() => pageSize;

	public int aih() => compactThreshold;

	public int aij() => recentCount;
}
