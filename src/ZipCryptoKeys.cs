// The direction a TransformStream works in.
internal enum StreamDirection
{
	Reading,
	Writing
}

// The traditional PKZIP stream cipher: three keys, stirred by each plain byte, give the byte each data byte is XORed with.
internal sealed class ZipCryptoKeys
{
	private uint key0 = 0x12345678, key1 = 0x23456789, key2 = 0x34567890;

	public byte[] EncryptBytes(byte[] plain, int length)
	{
		byte[] result = new byte[length];
		for (int i = 0; i < length; i++)
		{
			result[i] = (byte)(plain[i] ^ NextMask());
			UpdateKeys(plain[i]);
		}
		return result;
	}

	public byte[] DecryptBytes(byte[] cipher, int length)
	{
		byte[] result = new byte[length];
		for (int i = 0; i < length; i++)
		{
			result[i] = (byte)(cipher[i] ^ NextMask());
			UpdateKeys(result[i]);
		}
		return result;
	}

	private byte NextMask()
	{
		uint t = (key2 & 0xFFFF) | 2;
		return (byte)((t * (t ^ 1)) >> 8);
	}

	private void UpdateKeys(byte b)
	{
		key0 = Crc(key0, b);
		key1 = (key1 + (key0 & 0xFF)) * 134775813 + 1;
		key2 = Crc(key2, (byte)(key1 >> 24));
	}

	private static readonly Ionic.Crc.CRC32 crc32 = new Ionic.Crc.CRC32();

	private static uint Crc(uint crc, byte b)
	{
		return (uint)crc32.ComputeCrc32((int)crc, b);
	}
}
