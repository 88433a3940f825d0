/*
 * Fills the array from the crypto RNG. For 16- or 24-byte keys it draws again while TripleDES
 * flags the key as weak, with at most 20 draws.
 */
using System.Security.Cryptography;

internal sealed class RandomKeyGenerator {
	internal static byte[] GenerateKey(int length) {
		byte[] key = new byte[length];
		int count = 0;
		RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
		do {
			rng.GetBytes(key);
			++count;
		} while ((length == 16 || length == 24) && (TripleDES.IsWeakKey(key) && count < 20));
		return key;
	}
}
