/*
 * Attribute carrying a single byte value on types, methods, interfaces and delegates.
 */
using System;
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false), Marker]
internal sealed class ScalarAttribute : Attribute
{
	public readonly byte Value;
	public ScalarAttribute(byte value)
	{
		this.Value = value;
	}
}
