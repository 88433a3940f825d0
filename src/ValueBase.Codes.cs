using System;
using System.Collections.Generic;

internal abstract partial class ValueBase
{
	// The type code of each value class that does not pass its own: the code the Assign methods read it by.
	private static readonly Dictionary<Type, int> codes = new Dictionary<Type, int>
	{
		{ typeof(PointerValue), 0 }, { typeof(IntValue), 1 }, { typeof(ReferenceBox), 2 }, { typeof(UIntValue), 3 },
		{ typeof(CharValue2), 6 }, { typeof(ObjectValue2), 7 }, { typeof(DoubleBox), 8 }, { typeof(ArrayValue), 9 },
		{ typeof(DoubleValue), 10 }, { typeof(ArrayElement), 11 }, { typeof(CharValue), 12 }, { typeof(CharCell), 13 },
		{ typeof(DecimalValue), 14 }, { typeof(BoolValue), 15 }, { typeof(UInt16Value), 16 }, { typeof(SByteBox), 17 },
		{ typeof(EnumValue), 19 }, { typeof(ComplexValue), 20 }, { typeof(MethodValue), 21 }, { typeof(FloatValue), 22 },
		{ typeof(StateNode), 23 }, { typeof(Int16Value), 26 }
	};

	protected ValueBase()
	{
		this.typeCode = codes[this.GetType()];
	}

	// The integer a value holds, read as the integer values' Assign read it (fractions cut off).
	protected static long IntegerOf(ValueBase a)
	{
		switch (a.GetTypeCode())
		{
		case 0: return (long)((PointerValue)a).GetPointer();
		case 1: return ((IntValue)a).GetInt();
		case 3: return ((UIntValue)a).GetValue2();
		case 6: return unchecked((long)(ulong)a.GetValue());
		case 7: return Convert.ToInt64(((ObjectValue2)a).GetObject());
		case 8: return (long)((DoubleBox)a).GetDouble();
		case 10: return (long)(decimal)a.GetValue();
		case 12: return ((CharValue)a).GetChar();
		case 13: return ((CharCell)a).GetChar();
		case 14: return ((DecimalValue)a).GetDecimal();
		case 15: return Convert.ToByte(((BoolValue)a).GetBool());
		case 16: return ((UInt16Value)a).GetValue3();
		case 17: return ((SByteBox)a).GetSByte();
		case 19: return Convert.ToInt64(((EnumValue)a).GetEnum());
		case 20: return unchecked((long)(ulong)((ComplexValue)a).brc());
		case 22: return (long)((FloatValue)a).GetFloat();
		case 26: return ((Int16Value)a).GetValue4();
		default: throw new ArgumentOutOfRangeException();
		}
	}
}

internal sealed partial class IntValue
{
	public IntValue()
	{
	}
}
