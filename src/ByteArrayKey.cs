/*
 * Wraps a byte array so it can key a hash table by content: equality and hashing both go through
 * SecurityXmlHelper, not through the array reference.
 */
using System;

internal sealed class ByteArrayKey
{
	private byte[] b;

	public ByteArrayKey(byte[] a)
	{
		b = a;
	}

	public override bool Equals(Object obj)
	{
		if (obj == null || obj.GetType() != typeof(ByteArrayKey)) return false;
		ByteArrayKey c = (ByteArrayKey)obj;
		return SecurityXmlHelper.BytesEqual(b, c.b);
	}

	public override int GetHashCode() => SecurityXmlHelper.ComputeByteHash(b);
}
