/*
 * Module-level attribute carrying one integer code, allowed at most once per module.
 */
using System;

[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[Marker]
internal sealed class ModuleTagAttribute : Attribute
{
	public readonly int Code;

	public ModuleTagAttribute(int a)
	{
		this.Code = a;
	}
}
