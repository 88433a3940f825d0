/*
 * Searches byte buffers for a fixed pattern using tables built once from that pattern. It also
 * checks whether a buffer's last bytes could be a partial match that continues in later data.
 */
namespace Microsoft.Web.Services3.Mime
{
	public class BMMatcher
	{
		BoyerMooreTable md;

		public BMMatcher(byte[] pattern)
		{
			this.md = new BoyerMooreTable(pattern);
		}

		public bool Match(byte[] data, ref int shift)
		{
			return this.Match(data, 0, data.Length, ref shift);
		}

		/// <summary>
		/// Reports absolute positions: a match 3 bytes into a slice starting at offset 10 sets
		/// shift to 13. Bytes are compared right to left. After a mismatch at position j, i
		/// advances by the larger of pattern_shift[j] and j - skip[b] - 1, where b is the data byte
		/// that mismatched.
		/// </summary>
		public bool Match(byte[] data, int offset, int count, ref int shift)
		{
			int i, j;
			byte[] buffer;
			int m;
			int n;
			int[] pattern_shift;
			int[] skip;

			if (count < this.md.GetPattern().Length)
			{
				return false;
			}

			buffer = this.md.GetPattern();
			n = count;
			m = buffer.Length;
			i = 0;
			pattern_shift = this.md.GetPatternShift();
			skip = this.md.GetSkip();

			while (i <= (n - m))
			{
				for (j = m; (j > 0) && (buffer[j - 1] == data[offset + i + j - 1]); j--)
				{
					;
				}

				if (j == 0)
				{
					shift = offset + i;
					return true;
				}

				i += System.Math.Max(pattern_shift[j], j - skip[data[offset + i + j - 1]] - 1);
			}

			return false;
		}

		/// <summary>
		/// Tries start positions m from k - skip[last byte], clamped to offset, up to the last byte
		/// k. It returns the first m for which Test accepts bytes m+1..k against the pattern,
		/// storing it in shift. A negative skip entry for the last byte tries no start position at
		/// all.
		/// </summary>
		public bool InsufficientData(byte[] data, int offset, int count, ref int shift)
		{
			int m;
			int k;
			int[] skip;
			byte[] buffer;
			int i;

			k = (offset + count) - 1;
			skip = this.md.GetSkip();
			m = skip[data[k]];
			if (m >= 0)
			{
				i = System.Math.Max(offset, k - m);
				buffer = this.md.GetPattern();
				for (m = i; m <= k; m++)
				{
					if (Test(data, m, k, buffer))
					{
						shift = m;
						return true;
					}
				}
			}
			return false;
		}

		private bool Test(byte[] src, int offset, int last, byte[] pattern)
		{
			for (int j = last - offset; j >= 1; j--)
			{
				if (src[offset + j] != pattern[j])
				{
					return false;
				}
			}
			return true;
		}
	}
}
