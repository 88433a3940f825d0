using System;
using System.Numerics;
using System.Security.Cryptography;

// The managed RSA block operation (CipherBase's, without CNG): the input block raised to the public exponent modulo the modulus.
internal sealed class PrimaryTransform : BlockTransform
{
	private readonly CipherParameters parameters;
	private readonly int blockBytes;
	private readonly int outputSize;

	public PrimaryTransform(bool forEncryption, CipherParameters parameters)
	{
		if (parameters == null)
		{
			throw new ArgumentNullException("config");
		}
		this.parameters = parameters;
		int keySizeBits = parameters.bqz().buh();
		this.blockBytes = (keySizeBits + 7) / 8;
		this.outputSize = forEncryption ? (keySizeBits + 7) / 8 : (keySizeBits - 1) / 8;
	}

	public int ProcessBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator rng)
	{
		byte[] little = new byte[inputCount + 1];
		for (int i = 0; i < inputCount; i++)
		{
			little[i] = input[inputOffset + inputCount - 1 - i];
		}
		BigInteger result = BigInteger.ModPow(new BigInteger(little), PrimaryTransform.ToInteger(this.parameters.bra()), PrimaryTransform.ToInteger(this.parameters.bqz()));
		byte[] block = new byte[this.blockBytes];
		byte[] bytes = result.ToByteArray();
		for (int i = 0; i < this.blockBytes && i < bytes.Length; i++)
		{
			block[this.blockBytes - 1 - i] = bytes[i];
		}
		Buffer.BlockCopy(block, this.blockBytes - this.outputSize, output, outputOffset, this.outputSize);
		return this.outputSize;
	}

	private static BigInteger ToInteger(BigNumber number)
	{
		byte[] big = new byte[number.bve()];
		number.bvf(big, 0);
		byte[] little = new byte[big.Length + 1];
		for (int i = 0; i < big.Length; i++)
		{
			little[i] = big[big.Length - 1 - i];
		}
		return new BigInteger(little);
	}
}
