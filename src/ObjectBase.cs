using System;

// A value that stands for a place or a state (a reference, an array element, a state node), not for an object.
internal abstract class ObjectBase : ValueBase
{
	public override object GetValue()
	{
		throw new NotSupportedException();
	}

	public override void SetValue(object value)
	{
		throw new NotSupportedException();
	}
}
