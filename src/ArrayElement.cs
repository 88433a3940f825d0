#nullable enable
using System;

sealed class ArrayElement : TypeDescriptor
{
	private Array _Lists;
	public Array GetArray() { return _Lists; }
	public void SetArray(Array value) { _Lists = value; }

	private int[] _Ids;
	public int[] GetIndices() { return _Ids; }
	public void SetIndices(int[] value) { _Ids = value; }

	public override Object GetData()
	{
		return GetArray().GetValue(GetIndices());
	}
	public override void SetData(Object value)
	{
		GetArray().SetValue(value, GetIndices());
	}
	public override ValueBase Clone()
	{
		ArrayElement x = new ArrayElement();
		x.SetArray(GetArray());
		x.SetIndices(GetIndices());
		x.SetTargetType(GetTargetType());
		x.SetClrType(GetClrType());
		return x;
	}
	public override ValueBase Assign(ValueBase x)
	{
		this.SetClrType(x.GetClrType());
		if (x.GetTypeCode() == 11)
		{
			ArrayElement ATypeX = (ArrayElement)x;
			this.SetArray(ATypeX.GetArray());
			this.SetIndices(ATypeX.GetIndices());
			this.SetTargetType(ATypeX.GetTargetType());
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override bool IsSameAs(TypeDescriptor Other)
	{
		ArrayElement ListProp = (ArrayElement)Other;
		return (GetArray() == ListProp.GetArray()) && ValueComparer.ArraysEqual(GetIndices(), ListProp.GetIndices());
	}
}
