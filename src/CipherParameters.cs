using System.Numerics;

// An RSA public key: modulus (bqz) and public exponent (bra).
internal sealed class CipherParameters
{
	private BigNumber modulus;
	private BigNumber exponent;

	public BigNumber bqz()
	{
		return this.modulus;
	}

	public BigNumber bra()
	{
		return this.exponent;
	}
}

// A key number: its bit length (buh), its byte length (bve), its big-endian bytes written at a position (bvf).
internal sealed class BigNumber
{
	private BigInteger value;

	public int buh()
	{
		int bits = 0;
		for (BigInteger v = this.value; v > 0; v >>= 1)
		{
			bits++;
		}
		return bits;
	}

	public int bve()
	{
		return (this.buh() + 7) / 8;
	}

	public int bvf(byte[] buffer, int position)
	{
		int length = this.bve();
		byte[] little = this.value.ToByteArray();
		for (int i = 0; i < length; i++)
		{
			buffer[position + i] = little[length - 1 - i];
		}
		return length;
	}
}
