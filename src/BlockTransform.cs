using System.Security.Cryptography;

// One RSA block operation on a key's modulus; BlockTransformWrapper picks the managed or the CNG one.
internal interface BlockTransform
{
	int ProcessBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator rng);
}
