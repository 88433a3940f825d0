/*
 * Holds a 32-bit integer in the ValueBase family. SetValue casts boxed unsigned, 64-bit and
 * floating inputs directly and passes anything else to Convert.ToInt32. Assign switches on another
 * holder's type code, reads it through the matching subclass, and also copies its CLR type tag.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed partial class IntValue : ValueBase
{
	private int value;

	public IntValue(int a) : this()
	{
		this.value = a;
	}

	public int GetInt()
	{
		return this.value;
	}

	public void SetInt(int a)
	{
		this.value = a;
	}

	[SpecialName]
	public override object GetValue()
	{
		return this.GetInt();
	}

	[SpecialName]
	public override void SetValue(object a)
	{
		int num;
		if (a is ushort)
		{
			num = (ushort)a;
		}
		else if (a is uint)
		{
			// In the default unchecked context these direct casts wrap instead of throwing, so
			// uint 4294967295 becomes -1.
			num = (int)(uint)a;
		}
		else if (a is long)
		{
			num = (int)(long)a;
		}
		else if (a is ulong)
		{
			num = (int)(ulong)a;
		}
		else if (a is float)
		{
			// Floating casts truncate toward zero: 2.9f gives 2 and -2.9f gives -2.
			num = (int)(float)a;
		}
		else if (a is double)
		{
			num = (int)(double)a;
		}
		else
		{
			// Convert.ToInt32 handles all other inputs, turning null into 0 and throwing on
			// out-of-range values.
			num = Convert.ToInt32(a);
		}
		this.SetInt(num);
	}

	public override ValueBase Clone()
	{
		IntValue clone = new IntValue();
		clone.SetInt(this.value);
		clone.SetClrType(this.GetClrType());
		return clone;
	}

	public override ValueBase Assign(ValueBase a)
	{
		// The type tag is copied before the conversion, so it changes even when the switch below
		// throws.
		this.SetClrType(a.GetClrType());
		int value;
		switch (a.GetTypeCode())
		{
		case 15:
			value = Convert.ToByte(((BoolValue)a).GetBool());
			break;
		case 12:
			value = ((CharValue)a).bsg();
			break;
		case 26:
			value = ((Int16Value)a).GetValue4();
			break;
		case 1:
			value = ((IntValue)a).GetInt();
			break;
		case 17:
			value = ((SByteBox)a).GetSByte();
			break;
		case 16:
			value = ((UInt16Value)a).GetValue3();
			break;
		case 13:
			value = Convert.ToInt32(((CharCell)a).sq());
			break;
		case 19:
			value = Convert.ToInt32((object)((EnumValue)a).byn());
			break;
		case 7:
			value = Convert.ToInt32(((ObjectValue2)a).GetObject());
			break;
		case 0:
			value = (int)((PointerValue)a).GetPointer();
			break;
		case 20:
			value = (int)(uint)((ComplexValue)a).brc();
			break;
		case 22:
			value = (int)((FloatValue)a).GetFloat();
			break;
		case 8:
			value = (int)((DoubleBox)a).GetDouble();
			break;
		case 14:
			value = (int)((DecimalValue)a).brg();
			break;
		case 3:
			value = (int)((UIntValue)a).GetValue2();
			break;
		default:
			// Codes that Create handles but this switch lacks, such as 10 or 25, throw here.
			throw new ArgumentOutOfRangeException();
		}
		this.SetInt(value);
		return this;
	}
}
