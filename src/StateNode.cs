/*
 * Value node holding an integer level, which Assign copies from another node and Clone copies into
 * a new one.
 */
using System;
internal sealed class StateNode : ObjectBase
{
	private int level;
	public int GetLevel()
	{
		return this.level;
	}
	public void SetLevel(int value)
	{
		this.level = value;
	}
	public override ValueBase Assign(ValueBase source)
	{
		// The CLR type is set before the type-code check, so a rejected source has still changed
		// it.
		this.SetClrType(source.GetClrType());
		if (source.GetTypeCode() != 23)
		{
			throw new ArgumentOutOfRangeException();
		}
		this.SetLevel(((StateNode)source).GetLevel());
		return this;
	}
	public override ValueBase Clone()
	{
		StateNode clone = new StateNode();
		clone.SetLevel(this.level);
		clone.SetClrType(this.GetClrType());
		return clone;
	}
}
