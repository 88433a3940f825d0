using System;

// Huffman tree construction for deflate
internal sealed class DeflateEncoder
{
	internal static readonly int[] lengthExtraBits;
	internal static readonly int[] distanceExtraBits;
	internal static readonly int[] bitLengthExtraBits;

	internal static readonly sbyte[] distanceCodeLengths;
	internal static readonly sbyte[] distanceCodes;
	internal static readonly sbyte[] lengthCodes;

	internal static readonly int[] baseLengths;
	internal static readonly int[] baseDistances;

	internal short[] dynamicTree;
	internal int maxCode;
	internal TreeDescriptor treeDescriptor;

	/// <summary>
	/// Distances below 256 index the table directly; larger ones use the upper half, indexed by
	/// dist &gt;&gt; 7. For example, 1000 reads entry 256 + 7 = 263.
	/// </summary>
	internal static int GetDistanceCode (int dist)
	{
		return (dist < 256)
			? distanceCodes[dist]
			: distanceCodes[256 + IntMath.UnsignedRightShift(dist, 7)];
	}

	/// <summary>
	/// Turns the parent links in tree[2n+1] into code lengths, capped at maxLength, then shifts
	/// leaves down until the length counts form a valid prefix code again.
	/// </summary>
	internal void GenerateBitLengths (DeflateState s)
	{
		short[] tree = this.dynamicTree;
		short[] staticTree = this.treeDescriptor.StaticTree;
		int[] extraBits = this.treeDescriptor.ExtraBits;
		int extraBase = this.treeDescriptor.ExtraBase;
		int maxLength = this.treeDescriptor.MaxLength;
		int heapIndex, node, count, member, extra, bits;
		short frequency;
		int overflow = 0; // number of elements with bit length too large

		for (bits = 0; bits <= 15; bits++)
			s.BitLengthCount[bits] = 0;

		// In a first pass, compute the optimal bit lengths (which may
		// overflow in the case of the bit length tree).
		tree[s.Heap[s.HeapMax] * 2 + 1] = 0; // root of the heap

		// 573 must match the starting HeapMax in BuildTree. Scanning upward from the root visits
		// each parent before its children, so the parent's length is already set.
		for (heapIndex = s.HeapMax + 1; heapIndex < 573; heapIndex++)
		{
			node = s.Heap[heapIndex];
			bits = tree[tree[node * 2 + 1] * 2 + 1] + 1;
			if (bits > maxLength)
			{
				bits = maxLength;
				overflow++;
			}
			tree[node * 2 + 1] = (short) bits;

			// Internal nodes get a length only so their children can build on it; only leaves are
			// counted and costed.
			if (node > this.maxCode)
				continue; // Not a leaf node.

			s.BitLengthCount[bits]++;

			extra = 0;
			if (node >= extraBase)
				extra = extraBits[node - extraBase];
			frequency = tree[node * 2];
			s.OptLength += frequency * (bits + extra);

			if (staticTree != null)
				s.StaticLength += frequency * (staticTree[node * 2 + 1] + extra);
		}
		if (overflow == 0) return;

		// Find the first bit length which could increase:
		do
		{
			// Takes a leaf from the deepest level below maxLength that has one and makes it the
			// parent of itself and an overflowed leaf. Each pass removes two overflowed entries.
			bits = maxLength - 1;
			while (s.BitLengthCount[bits] == 0) bits--;
			s.BitLengthCount[bits]--;  // move one leaf down the tree
			s.BitLengthCount[bits + 1] = (short) (s.BitLengthCount[bits + 1] + 2);
			s.BitLengthCount[maxLength]--;
			overflow -= 2;
		} while (overflow > 0);

		// Now recompute all bit lengths, scanning in increasing frequency.
		for (bits = maxLength; bits != 0; bits--)
		{
			count = s.BitLengthCount[bits];
			while (count != 0)
			{
				// heapIndex continues down from 573, so leaves come in increasing frequency and
				// the rarest get the longest lengths. OptLength is adjusted by the length change
				// times the frequency.
				member = s.Heap[--heapIndex];
				if (member > this.maxCode)
					continue;
				if (tree[member * 2 + 1] != bits)
				{
					s.OptLength = (int)
						(s.OptLength + ((long) bits -
						 (long) tree[member * 2 + 1]) *
						tree[member * 2]);
					tree[member * 2 + 1] = (short) bits;
				}
				count--;
			}
		}
	}

	internal void BuildTree (DeflateState s)
	{
		short[] tree = this.dynamicTree;
		short[] staticTree = this.treeDescriptor.StaticTree;
		int elements = this.treeDescriptor.Elements;
		int n, m, node;
		int maxCodeFound = -1; // largest code with non zero frequency

		// Construct the initial heap, with least frequent element in
		// heap[1]. heap[0] is not used.
		s.HeapLength = 0;
		// HeapMax starts past the end; merged nodes are stored downward from here in frequency
		// order.
		s.HeapMax = 573;

		for (n = 0; n < elements; n++)
		{
			if (tree [n * 2] != 0)
			{
				s.Heap [++s.HeapLength] = maxCodeFound = n;
				s.Depth[n] = 0;
			}
			else  tree[n * 2 + 1] = 0;
		}

		// Force at least two codes of non zero frequency
		while (s.HeapLength < 2)
		{
			// A tree needs two leaves, so code 0 or 1 is added with frequency 1. The decrements
			// offset the cost this forced code adds later.
			node = s.Heap[++s.HeapLength] =
				(maxCodeFound < 2 ? ++maxCodeFound : 0);
			tree[node * 2] = 1;
			s.Depth[node] = 0;
			s.OptLength--;
			if (staticTree != null)
				s.StaticLength -= staticTree[node * 2 + 1];
			// node is 0 or 1 so it does not have extra bits
		}
		this.maxCode = maxCodeFound;

		// Establish sub-heaps of increasing lengths:
		for (n = s.HeapLength / 2; n >= 1; n--)
			s.DownHeap (tree, n);

		// Internal nodes are numbered from elements upward, which is what lets GenerateBitLengths
		// treat node > maxCode as internal.
		node = elements;
		do
		{
			n = s.Heap[1];
			s.Heap[1] = s.Heap[s.HeapLength--];
			s.DownHeap (tree, 1);
			m = s.Heap[1];

			s.Heap[--s.HeapMax] = n;  // keep the nodes sorted by frequency
			s.Heap[--s.HeapMax] = m;

			// Create a new node father of n and m
			tree[node * 2] = (short) (tree[n * 2] + tree[m * 2]);
			s.Depth[node] = (sbyte) (Math.Max ((byte) s.Depth[n], (byte) s.Depth[m]) + 1);
			tree[n * 2 + 1] = tree[m * 2 + 1] = (short) node;

			// and insert the new node in the heap
			s.Heap[1] = node++;
			s.DownHeap (tree, 1);
		} while (s.HeapLength >= 2);

		s.Heap[--s.HeapMax] = s.Heap[1];

		// At this point, the fields freq and dad are set. We can now
		// generate the bit lengths
		GenerateBitLengths (s);

		// The field len is now set, we can generate the bit codes
		GenerateCodes (tree, maxCodeFound, s.BitLengthCount);
	}

	internal static void GenerateCodes (short[] tree, int maxCode,
		short[] bitLengthCount)
	{
		short[] nextCode = new short[16];
		short code = 0; /* running code value */

		for (int bits = 1; bits <= 15; bits++)
		{
			// Each length starts at (previous start + count of previous length) << 1. With one
			// code of length 1 and two of length 2, the codes are 0, 10 and 11.
			nextCode[bits] = code = (short) ((code +
				bitLengthCount[bits - 1]) << 1);
		}

		for (int n = 0; n <= maxCode; n++)
		{
			int codeLength = tree[n * 2 + 1];
			if (codeLength == 0) continue;
			// Now reverse the bits
			tree[n * 2] = (short) ReverseBits (nextCode[codeLength]++,
				codeLength);
		}
	}

	/// <summary>
	/// len must be at least 1, since the loop runs once before testing. Example: code 6 (110) with
	/// len 3 gives 3 (011).
	/// </summary>
	internal static int ReverseBits (int code, int len)
	{
		int reverseBitString = 0; /* the value to be returned */
		do
		{
			reverseBitString |= code & 1;
			code = IntMath.UnsignedRightShift (code, 1);
			reverseBitString <<= 1;
		} while (--len > 0);
		return IntMath.UnsignedRightShift (reverseBitString, 1);
	}
}
