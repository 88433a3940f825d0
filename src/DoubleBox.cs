using System;

sealed class DoubleBox : ValueBase
{
	private Double _Value;
	public Double GetDouble() { return this._Value; }
	public void SetDouble(Double value) { this._Value = value; }

	public override Object GetValue()
	{
		return GetDouble();
	}
	public override void SetValue(Object value)
	{
		SetDouble(Convert.ToDouble(value));
	}
	public override ValueBase Clone()
	{
		DoubleBox x = new DoubleBox();
		x.SetDouble(this._Value);
		x.SetClrType(GetClrType());
		return x;
	}
	public override ValueBase Assign(ValueBase other)
	{
		SetClrType(other.GetClrType());
		switch (other.GetTypeCode())
		{
			case 8:
				SetDouble(((DoubleBox)other).GetDouble());
				break;
			case 12:
				SetDouble(((CharValue)other).GetChar());
				break;
			case 1:
				SetDouble(((IntValue)other).GetInt());
				break;
			case 13:
				SetDouble(((CharCell)other).GetChar());
				break;
			case 17:
				SetDouble(((SByteBox)other).GetSByte());
				break;
			case 16:
				SetDouble(((UInt16Value)other).GetValue3());
				break;
			case 3:
				SetDouble(((UIntValue)other).GetValue2());
				break;
			case 14:
				SetDouble(((DecimalValue)other).GetDecimal());
				break;
			case 7:
				SetDouble((Double)((ObjectValue2)other).GetObject());
				break;
			case 22:
				SetDouble(((FloatValue)other).GetFloat());
				break;
			case 26:
				SetDouble(((Int16Value)other).GetValue4());
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
