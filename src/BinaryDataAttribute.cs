/*
 * Attribute carrying a byte array, made from one byte or from a given array.
 */
using System;
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false), Marker]
internal sealed class BinaryDataAttribute : Attribute
{
	public readonly byte[] Bytes;
	public BinaryDataAttribute(byte value)
	{
		this.Bytes = new byte[] { value };
	}
	public BinaryDataAttribute(byte[] values)
	{
		// Stores the given array reference as is, so later changes to that array show through
		// Bytes.
		this.Bytes = values;
	}
}
