using System;

sealed class SByteBox : ValueBase
{
	private SByte _Value;
	public SByte GetSByte() { return this._Value; }
	public void SetSByte(SByte value) { this._Value = value; }

	public override Object GetValue()
	{
		return GetSByte();
	}
	public override void SetValue(Object value)
	{
		unchecked
		{
			if (value is Byte) { SetSByte((SByte)(Byte)value); return; }
			if (value is Int16) { SetSByte((SByte)(Int16)value); return; }
			if (value is Int32) { SetSByte((SByte)(Int32)value); return; }
			if (value is Int64) { SetSByte((SByte)(Int64)value); return; }
			if (value is UInt16) { SetSByte((SByte)(UInt16)value); return; }
			if (value is UInt32) { SetSByte((SByte)(UInt32)value); return; }
			if (value is UInt64) { SetSByte((SByte)(UInt64)value); return; }
			if (value is Single) { SetSByte((SByte)(Single)value); return; }
			if (value is Double) { SetSByte((SByte)(Double)value); return; }
			SetSByte(Convert.ToSByte(value));
		}
	}
	public override ValueBase Clone()
	{
		SByteBox x = new SByteBox();
		x.SetSByte(this._Value);
		x.SetClrType(GetClrType());
		return x;
	}
	public override ValueBase Assign(ValueBase other)
	{
		SetClrType(other.GetClrType());
		unchecked
		{
			switch (other.GetTypeCode())
			{
				case 15:
					SetSByte(Convert.ToSByte(((BoolValue)other).GetBool()));
					break;
				case 17:
					SetSByte(((SByteBox)other).GetSByte());
					break;
				case 19:
					SetSByte(Convert.ToSByte((Object)((EnumValue)other).GetEnum()));
					break;
				case 12:
					SetSByte((SByte)((CharValue)other).GetChar());
					break;
				case 26:
					SetSByte((SByte)((Int16Value)other).GetValue4());
					break;
				case 1:
					SetSByte((SByte)((IntValue)other).GetInt());
					break;
				case 16:
					SetSByte((SByte)((UInt16Value)other).GetValue3());
					break;
				case 3:
					SetSByte((SByte)((UIntValue)other).GetValue2());
					break;
				case 13:
					SetSByte((SByte)((CharCell)other).GetChar());
					break;
				case 14:
					SetSByte((SByte)((DecimalValue)other).GetDecimal());
					break;
				case 7:
					SetSByte(Convert.ToSByte(((ObjectValue2)other).GetObject()));
					break;
				case 0:
					SetSByte((SByte)(Int32)((PointerValue)other).GetPointer());
					break;
				case 22:
					SetSByte((SByte)((FloatValue)other).GetFloat());
					break;
				case 8:
					SetSByte((SByte)((DoubleBox)other).GetDouble());
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		return this;
	}
}
