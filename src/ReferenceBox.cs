using System;

sealed class ReferenceBox : ObjectBase
{
	private ValueBase _Reference;
	public ValueBase GetReference() { return this._Reference; }
	public void SetReference(ValueBase value) { this._Reference = value; }

	public override ValueBase Assign(ValueBase other)
	{
		SetClrType(other.GetClrType());
		if (other.GetTypeCode() == 2)
		{
			SetReference(((ReferenceBox)other).GetReference());
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
	public override ValueBase Clone()
	{
		ReferenceBox x = new ReferenceBox();
		x.SetReference(GetReference());
		x.SetClrType(GetClrType());
		return x;
	}
}
