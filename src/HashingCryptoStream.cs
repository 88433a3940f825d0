/*
 * Writer that feeds each written byte range into a hash algorithm, passing the same buffer as
 * output so the data is left in place. After a flush the hash is reinitialized, but only if bytes
 * were hashed since the last reset. On the final write it closes the hash with an empty final
 * block only when built with the special-case flag.
 */
using System.Security.Cryptography;

internal sealed class HashingCryptoStream : BufferedXmlWriter
{
	private HashAlgorithm _hashAlgorithm;

	private readonly bool _isFinalSpecialCase;

	private bool _isModified;

	public HashingCryptoStream(HashAlgorithm hashAlgorithm, bool isFinalSpecialCase)
	{
		_hashAlgorithm = hashAlgorithm;
		_isFinalSpecialCase = isFinalSpecialCase;
	}

	public HashAlgorithm GetHashAlgorithm() => _hashAlgorithm;

	public void SetHashAlgorithm(HashAlgorithm value)
	{
		_hashAlgorithm = value;
	}

	protected override void OnFlushed()
	{
		if (_hashAlgorithm != null && _isModified)
		{
			_hashAlgorithm.Initialize();
			_isModified = false;
		}
	}

	protected override void WriteBytes(byte[] buffer, int offset, int count, bool isfinal)
	{
		_isModified = true;
		_hashAlgorithm.TransformBlock(buffer, offset, count, buffer, offset);
		if (isfinal)
		{
			if (_isFinalSpecialCase)
			{
				_hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
			}
		}
	}
}
