using System;

// The values of the types the other value classes read by their type code and no file holds (codes in ValueBase.Codes.cs).
internal sealed class CharValue : ValueBase
{
	private char value;
	public char GetChar() { return this.value; }
	public char bsg() { return this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToChar(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = unchecked((char)IntegerOf(a)); return this; }
	public override ValueBase Clone() { CharValue copy = new CharValue(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class CharCell : ValueBase
{
	private byte value;
	public byte GetChar() { return this.value; }
	public byte GetCharValue() { return this.value; }
	public byte sq() { return this.value; }
	public IntPtr GetNativeValue() { return (IntPtr)this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToByte(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = unchecked((byte)IntegerOf(a)); return this; }
	public override ValueBase Clone() { CharCell copy = new CharCell(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class UInt16Value : ValueBase
{
	private ushort value;
	public ushort GetValue3() { return this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToUInt16(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = unchecked((ushort)IntegerOf(a)); return this; }
	public override ValueBase Clone() { UInt16Value copy = new UInt16Value(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class Int16Value : ValueBase
{
	private short value;
	public short GetValue4() { return this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToInt16(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = unchecked((short)IntegerOf(a)); return this; }
	public override ValueBase Clone() { Int16Value copy = new Int16Value(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class CharValue2 : ValueBase
{
	private ulong value;
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToUInt64(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = a.GetTypeCode() == 10 ? (ulong)(decimal)a.GetValue() : unchecked((ulong)IntegerOf(a)); return this; }
	public override ValueBase Clone() { CharValue2 copy = new CharValue2(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class ComplexValue : ValueBase
{
	private UIntPtr value;
	public UIntPtr brc() { return this.value; }
	public UIntPtr GetInner() { return this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = (UIntPtr)a; }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = new UIntPtr(unchecked((ulong)IntegerOf(a))); return this; }
	public override ValueBase Clone() { ComplexValue copy = new ComplexValue(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class DecimalValue : ValueBase
{
	private long value;
	public long GetDecimal() { return this.value; }
	public long brg() { return this.value; }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToInt64(a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = IntegerOf(a); return this; }
	public override ValueBase Clone() { DecimalValue copy = new DecimalValue(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

internal sealed class DoubleValue : ValueBase
{
	private decimal value;
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = Convert.ToDecimal(a); }

	public override ValueBase Assign(ValueBase a)
	{
		this.SetClrType(a.GetClrType());
		switch (a.GetTypeCode())
		{
		case 10: this.value = (decimal)a.GetValue(); break;
		case 8: this.value = (decimal)((DoubleBox)a).GetDouble(); break;
		case 22: this.value = (decimal)((FloatValue)a).GetFloat(); break;
		case 6: this.value = (ulong)a.GetValue(); break;
		case 7: this.value = Convert.ToDecimal(((ObjectValue2)a).GetObject()); break;
		default: this.value = IntegerOf(a); break;
		}
		return this;
	}

	public override ValueBase Clone() { DoubleValue copy = new DoubleValue(); copy.value = this.value; copy.SetClrType(this.GetClrType()); return copy; }
}

// An enum value; it keeps its enum type whatever number it is given.
internal sealed class EnumValue : ValueBase
{
	private Enum value;
	public EnumValue(Enum value) { this.value = value; }
	public Enum GetEnum() { return this.value; }
	public Enum byn() { return this.value; }
	public object GetUnderlyingValue() { return Convert.ChangeType(this.value, this.value.GetTypeCode()); }
	public override object GetValue() { return this.value; }
	public override void SetValue(object a) { this.value = (Enum)Enum.ToObject(this.value.GetType(), a); }
	public override ValueBase Assign(ValueBase a) { this.SetClrType(a.GetClrType()); this.value = (Enum)Enum.ToObject(this.value.GetType(), IntegerOf(a)); return this; }
	public override ValueBase Clone() { EnumValue copy = new EnumValue(this.value); copy.SetClrType(this.GetClrType()); return copy; }
}
