using System;

// The SHA-1 block engine (FIPS 180-4) Hmac runs on: its state can be copied (alj) and put back (alk).
sealed class HashEngine
{
	private readonly uint[] h = new uint[5];
	private readonly uint[] w = new uint[80];
	private readonly byte[] block = new byte[64];
	private int blockLength;
	private long byteCount;

	public HashEngine()
	{
		alc();
	}

	public int aky()
	{
		return 20;
	}

	public int akw()
	{
		return 64;
	}

	public void alc()
	{
		h[0] = 0x67452301; h[1] = 0xefcdab89; h[2] = 0x98badcfe; h[3] = 0x10325476; h[4] = 0xc3d2e1f0;
		blockLength = 0;
		byteCount = 0;
	}

	public void aku(byte[] input, int offset, int count)
	{
		byteCount += count;
		while(count-- > 0)
		{
			block[blockLength++] = input[offset++];
			if(blockLength == 64)
			{
				ProcessBlock();
			}
		}
	}

	public int alb(byte[] output, int offset)
	{
		long bits = byteCount * 8;
		block[blockLength++] = 0x80;
		if(blockLength > 56)
		{
			Array.Clear(block, blockLength, 64 - blockLength);
			ProcessBlock();
		}
		Array.Clear(block, blockLength, 56 - blockLength);
		for(int i = 0; i < 8; i++)
		{
			block[63 - i] = (byte)(bits >> (8 * i));
		}
		ProcessBlock();
		for(int i = 0; i < 20; i++)
		{
			output[offset + i] = (byte)(h[i / 4] >> (24 - 8 * (i % 4)));
		}
		alc();
		return 20;
	}

	public HashEngine alj()
	{
		HashEngine copy = new HashEngine();
		copy.alk(this);
		return copy;
	}

	public void alk(HashEngine other)
	{
		Array.Copy(other.h, h, 5);
		Array.Copy(other.block, block, 64);
		blockLength = other.blockLength;
		byteCount = other.byteCount;
	}

	private void ProcessBlock()
	{
		for(int t = 0; t < 16; t++)
		{
			w[t] = (uint)(block[4 * t] << 24 | block[4 * t + 1] << 16 | block[4 * t + 2] << 8 | block[4 * t + 3]);
		}
		for(int t = 16; t < 80; t++)
		{
			uint x = w[t - 3] ^ w[t - 8] ^ w[t - 14] ^ w[t - 16];
			w[t] = x << 1 | x >> 31;
		}
		uint a = h[0], b = h[1], c = h[2], d = h[3], e = h[4];
		for(int t = 0; t < 80; t++)
		{
			uint f = t < 20 ? (b & c | ~b & d) + 0x5a827999 : t < 40 ? (b ^ c ^ d) + 0x6ed9eba1 : t < 60 ? (b & c | b & d | c & d) + 0x8f1bbcdc : (b ^ c ^ d) + 0xca62c1d6;
			uint temp = (a << 5 | a >> 27) + f + e + w[t];
			e = d; d = c; c = b << 30 | b >> 2; b = a; a = temp;
		}
		h[0] += a; h[1] += b; h[2] += c; h[3] += d; h[4] += e;
		blockLength = 0;
	}
}
