/// <summary>
/// Computes an Adler-32 checksum incrementally: the passed checksum is split into its low and high
/// 16-bit sums, bytes are added in blocks of at most MaxBlockLength, and both sums are reduced
/// modulo Base after each block.
/// </summary>
internal sealed class Adler32Checksum
{
	/// <summary>
	/// Largest prime below 65536, the Adler-32 modulus.
	/// </summary>
	private static int Base = 65521;

	/// <summary>
	/// Number of bytes summed between two modulo reductions.
	/// </summary>
	private static int MaxBlockLength = 5552;

	internal static long UpdateChecksum(long checksum, byte[] buffer, int offset, int count)
	{
		if (buffer == null)
		{
			// A null buffer yields 1, the Adler-32 starting value, whatever checksum was passed
			// in.
			return 1L;
		}
		long low = checksum & 0xFFFF;
		long high = (checksum >> 16) & 0xFFFF;
		while (count > 0)
		{
			int i = ((count >= MaxBlockLength) ? MaxBlockLength : count);
			count -= i;
			for (; i >= 16; i -= 16)
			{
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
				low += buffer[offset++] & 0xFF;
				high += low;
			}
			// The block was a multiple of 16, so no single bytes remain.
			if (i == 0)
			{
				low %= Base;
				high %= Base;
				continue;
			}
			int remaining;
			do
			{
				low += buffer[offset++] & 0xFF;
				high += low;
				remaining = i - 1;
				i = remaining;
			}
			while (remaining != 0);
			low %= Base;
			high %= Base;
		}
		// Example: starting from 1 and adding byte 97 gives low 98 and high 98, so 0x00620062.
		return (high << 16) | low;
	}
}
