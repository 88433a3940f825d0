/*
 * Fills an array of bitCount bytes with cryptographic random data, redrawing up to 20 times while
 * a 16- or 24-byte result is a weak TripleDES key.
 */
using System.Security.Cryptography;

internal sealed class RandomKeyGenerator
{
	internal static byte[] CreateRandomKey(int bitCount)
	{
		byte[] bytes= new byte[bitCount];
		int num= 0;
		var rNGCryptoServiceProvider= new RNGCryptoServiceProvider();
		do
		{
			rNGCryptoServiceProvider.GetBytes(bytes);
			num++;
		}
		while ((bitCount == 16 || bitCount == 24) && TripleDES.IsWeakKey(bytes) && num < 20);
		return bytes;
	}
}
