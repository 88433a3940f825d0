using System;

sealed class UIntValue : ValueBase { private uint value;
	public uint GetValue2() { return value; }
	
	public void SetValue(uint val) { value = val;  }
	
	public override object GetValue() { return GetValue2(); }
	
	public override void SetValue(object ofs)
	{
		// Casts run unchecked: (short)-1 and (int)-1 become 4294967295, and longs and ulongs keep
		// their low 32 bits.
		if(ofs is short)
		{
			SetValue((uint)((short) ofs));
		}
		else if(ofs is int)
		{
			SetValue((uint)((int) ofs));
		}
		else if(ofs is long)
		{
			SetValue((uint)((long) ofs));
		}
		else if(ofs is ulong)
		{
			SetValue((uint)((ulong) ofs));
		}
		else if(ofs is float)
		{
			// Floating values lose their fraction, e.g. 3.9 becomes 3.
			SetValue((uint)((float) ofs));
		}
		else if(ofs is double)
		{
			SetValue((uint)((double) ofs));
		}
		else
		{
			// Other types go through Convert.ToUInt32, which throws on negative or oversized
			// values and returns 0 for null.
			SetValue(Convert.ToUInt32(ofs));
		}
	}
	
	public override ValueBase Clone()
	{
		UIntValue copy = new UIntValue();
		copy.SetValue(value);
		copy.SetClrType(GetClrType());
		return copy;
	}
	
	public override ValueBase Assign(ValueBase val)
	{
		// The CLR type is copied before the switch, so a case that throws still leaves it changed.
		SetClrType(val.GetClrType());
		switch(val.GetTypeCode())
		{
			case 0x1: SetValue((uint)((IntValue) val).GetInt()); break;
			case 0x3: SetValue(((UIntValue) val).GetValue2()); break;
			case 0x7: SetValue(Convert.ToUInt32(((ObjectValue2) val).GetObject())); break;
			case 0x8: SetValue((uint)((DoubleBox) val).GetDouble()); break;
			case 0xc: SetValue(((CharValue) val).bsg()); break;
			case 0xe: SetValue((uint)((DecimalValue) val).brg()); break;
			// Booleans become 0 or 1.
			case 0xf: SetValue(Convert.ToByte(((BoolValue) val).GetBool())); break;
			case 0x10: SetValue(((UInt16Value) val).GetValue3()); break;
			case 0x11: SetValue((uint)((SByteBox) val).GetSByte()); break;
			case 0x13: SetValue(Convert.ToUInt32(((EnumValue) val).byn())); break;
			case 0x14: SetValue((uint)((ComplexValue) val).brc()); break;
			case 0x16: SetValue((uint)((FloatValue) val).GetFloat()); break;
			case 0x1a: SetValue((uint)((Int16Value) val).GetValue4()); break;
			case 0x0: SetValue((uint)(int)((PointerValue) val).GetPointer()); break;
			case 0x2:
			case 0x4:
			case 0x5:
			case 0x6:
			case 0x9:
			case 0xa:
			case 0xb:
			case 0x12:
			case 0x15:
			case 0x17:
			case 0x18:
			case 0x19:
			// These codes have no conversion to uint and throw.
			default: throw new ArgumentOutOfRangeException();
			// Placed after default but still reached for code 0xd.
			case 0xd: SetValue((uint)((CharCell) val).sq()); break;
		}
		return this;
	}
}
