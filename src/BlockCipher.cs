using System;
using System.Text;

/// <summary>
/// In-place block encryption over 32-bit little-endian words, using the 0x9e3779b9 round constant
/// of the XXTEA family.
/// </summary>
static class BlockCipher {
	private static uint Mix(uint sum, uint y, uint z, int p, uint e, uint[] key)
	{
		return ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (key[((p & 3) ^ ((long)(ulong)e))] ^ z));
	}

	public static void Encrypt(byte[] data, int offset, int length, byte[] key)
	{
		// Null or empty data returns unchanged, before any argument check runs.
		if (data == null || data.Length == 0) return;
		// Data must be whole words and at least two of them, e.g. 8 or 12 bytes, not 6 or 10.
		if (offset + length > data.Length || length % 4 != 0 || length < 8) throw new ArgumentException(StringDecryptor.GetString(-1958879282));
		if (key == null || key.Length > 0x10) throw new ArgumentNullException(StringDecryptor.GetString(-1958879269));
		uint[] words = new uint[length / 4];
		ToUInt32Array(data, offset, length, words, 0);
		// The key fills four words; a key shorter than 16 bytes leaves the remaining words zero.
		uint[] keyWords = new uint[4];
		ToUInt32Array(key, 0, key.Length, keyWords, 0);
		EncryptWords(words, keyWords); ToByteArray(words, 0, words.Length, data, offset);
	}

	private static void EncryptWords(uint[] v, uint[] k)
	{
		int n = v.Length - 1; if (n < 1) return;
		// Fewer rounds for longer blocks: 2 words give 6 + 52/2 = 32 rounds, 4 words give 6 + 13 =
		// 19.
		uint z, mixed; z = v[n]; uint sum, y; int q = 6 + 52 / (n + 1); sum = 0;
		for (; 0 < q--; ) {
			sum += 0x9e3779b9;
			uint e = sum >> 2 & 3; int p;
			for (p = 0; p < n; p++) { y = v[p + 1]; ref uint j = ref v[p]; j = mixed = j + Mix(sum, y, z, p, e, k); z = mixed; }
			// After the inner loop p equals n, so the last word mixes with index n and takes v[0]
			// as its neighbour.
			y = v[0]; ref uint j2 = ref v[n]; j2 = mixed = j2 + Mix(sum, y, z, p, e, k); z = mixed;
		}
	}

	private static uint[] ToUInt32Array(byte[] bytes, int offset, int length, uint[] dest, int destOffset)
	{
		if (offset + length > bytes.Length) throw new ArgumentException(); int count = length / 4; if (destOffset + count > dest.Length) throw new ArgumentException(); int end, g; for (end = offset + length, g = offset; g < end; g += 4) dest[destOffset + (g - offset) / 4] = bytes[g] | (uint)bytes[g + 1] << 8 | (uint)bytes[g + 2] << 16 | (uint)bytes[g + 3] << 24; return dest;
	}

	private static void ToByteArray(uint[] words, int start, int count, byte[] bytes, int offset)
	{
		if (start + count > words.Length) throw new ArgumentException(); int byteCount = count * 4; if (offset + byteCount > bytes.Length) throw new ArgumentException(); int end, g; for (end = offset + byteCount, g = offset; g < end; g += 4) { uint word; word = words[(g - offset) / 4 + start]; bytes[g] = (byte)word; bytes[g + 1] = (byte)(word >> 8); bytes[g + 2] = (byte)(word >> 0x10); bytes[g + 3] = (byte)(word >> 0x18); }
	}
}
