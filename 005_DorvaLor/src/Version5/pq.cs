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
		return KeyInfoConverter.AreEqual(b, c.b);
	}

	public override int GetHashCode() => KeyInfoConverter.ComputeHashCode(b);
}
