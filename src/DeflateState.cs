// What DeflateEncoder reads and fills while it builds a Huffman tree (zlib's deflate state, tree part).
internal sealed class DeflateState
{
	internal short[] BitLengthCount = new short[16];
	internal int[] Heap = new int[573];
	internal int HeapLength;
	internal int HeapMax;
	internal sbyte[] Depth = new sbyte[573];
	internal int OptLength;
	internal int StaticLength;

	// Restores the heap property from node k down: the least frequent (then shallowest) node on top.
	internal void DownHeap(short[] tree, int k)
	{
		int v = Heap[k];
		int j = k << 1;
		while (j <= HeapLength)
		{
			if (j < HeapLength && IsSmaller(tree, Heap[j + 1], Heap[j])) j++;
			if (IsSmaller(tree, v, Heap[j])) break;
			Heap[k] = Heap[j];
			k = j;
			j <<= 1;
		}
		Heap[k] = v;
	}

	private bool IsSmaller(short[] tree, int n, int m)
	{
		return tree[n * 2] < tree[m * 2] || (tree[n * 2] == tree[m * 2] && Depth[n] <= Depth[m]);
	}
}

// The fixed data of one kind of Huffman tree: its static codes, extra bits, element count and longest code.
internal sealed class TreeDescriptor
{
	internal short[] StaticTree;
	internal int[] ExtraBits;
	internal int ExtraBase;
	internal int Elements;
	internal int MaxLength;
}

internal static class IntMath
{
	internal static int UnsignedRightShift(int value, int bits)
	{
		return (int)((uint)value >> bits);
	}
}
