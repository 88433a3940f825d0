using System;

/// <summary>
/// HMAC over HashEngine: the key is padded to one block, then XORed with 0x36 for the inner pass
/// and 0x5c for the outer.
/// </summary>
sealed class Hmac
{
	private readonly HashEngine engine = new HashEngine();
	private readonly int hashSize;
	private readonly int blockSize;
	private HashEngine innerState;
	private HashEngine outerState;
	private readonly byte[] innerPad;
	private readonly byte[] outerPad;
	
	public Hmac()
	{
		hashSize = engine.aky();
		blockSize = engine.akw();
		innerPad = new byte[blockSize];
		// The outer pad keeps hashSize spare bytes after the block to hold the inner digest during
		// FinalizeHash.
		outerPad = new byte[blockSize + hashSize];
	}
	
	public void SetKey(byte[] key)
	{
		engine.alc();
		int len = key.Length;
		// A key longer than one block is hashed, and its digest is used in its place.
		if(len > blockSize)
		{
			engine.aku(key, 0, len);
			engine.alb(innerPad, 0);
			len = hashSize;
		}
		else
		{
			Array.Copy(key, 0, innerPad, 0, len);
		}
		Array.Clear(innerPad, len, blockSize - len);
		Array.Copy(innerPad, 0, outerPad, 0, blockSize);
		XorPad(innerPad, blockSize, 0x36);
		XorPad(outerPad, blockSize, 0x5c);
		outerState = engine.alj();
		outerState.aku(outerPad, 0, blockSize);
		engine.aku(innerPad, 0, innerPad.Length);
		innerState = engine.alj();
	}
	
	public int GetHashSize()
	{
		return hashSize;
	}
	
	public void Update(byte[] input, int offset, int count)
	{
		engine.aku(input, offset, count);
	}
	
	/// <summary>
	/// SetKey must run first or the saved states are null; afterwards the engine is back in the
	/// keyed inner state, so the next message needs no new SetKey.
	/// </summary>
	public int FinalizeHash(byte[] output, int offset)
	{
		engine.alb(outerPad, blockSize);
		engine.alk(outerState);
		engine.aku(outerPad, blockSize, engine.aky());
		int result = engine.alb(output, offset);
		Array.Clear(outerPad, blockSize, hashSize);
		engine.alk(innerState);
		return result;
	}
	
	private static void XorPad(byte[] pad, int length, byte value)
	{
		for(int i = 0; i < length; i++)
		{
			pad[i] ^= value;
		}
	}
}
