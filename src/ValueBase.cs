/*
 * Base of the typed value holders: each keeps an integer type code fixed by its subclass and an
 * optional CLR type tag. Create returns an existing holder unchanged. Otherwise it infers the type
 * from the object when none is given, maps the type to a code, builds the matching subclass and
 * then stores the object through SetValue. Enum and code 25 holders instead take the value in
 * their constructor and return early.
 */
using System;

internal abstract partial class ValueBase
{
	private readonly int typeCode;
	private Type clrType;

	public abstract object GetValue();

	public abstract void SetValue(object p0);

	public abstract ValueBase Assign(ValueBase p0);

	public abstract ValueBase Clone();

	protected ValueBase(int a)
	{
		this.typeCode = a;
	}

	public int GetTypeCode()
	{
		return this.typeCode;
	}

	public Type GetClrType()
	{
		return this.clrType;
	}

	public void SetClrType(Type a)
	{
		this.clrType = a;
	}

	public static ValueBase Create(object a, Type e)
	{
		ValueBase existing = a as ValueBase;
		if (existing != null)
		{
			return existing;
		}
		if (e == null)
		{
			if (a != null)
			{
				e = a.GetType();
			}
			else
			{
				// With neither a value nor a type there is nothing to map, so an empty
				// ObjectValue2 is returned.
				return new ObjectValue2();
			}
		}
		e = TypeMapper.brq(e);
		ValueBase result;
		switch (TypeMapper.bru(e))
		{
		case 10:
			result = new DoubleValue();
			break;
		case 8:
			result = new DoubleBox();
			break;
		case 22:
			result = new FloatValue();
			break;
		case 15:
			result = new BoolValue();
			break;
		case 6:
			result = new CharValue2();
			break;
		case 14:
			result = new DecimalValue();
			break;
		case 3:
			result = new UIntValue();
			break;
		case 16:
			result = new UInt16Value();
			break;
		case 13:
			result = new CharCell();
			break;
		case 1:
			result = new IntValue();
			break;
		case 26:
			result = new Int16Value();
			break;
		case 12:
			result = new CharValue();
			break;
		case 17:
			result = new SByteBox();
			break;
		case 0:
			result = new PointerValue();
			break;
		case 20:
			result = new ComplexValue();
			break;
		case 7:
			result = new ObjectValue2();
			if (a != null && a.GetType() != TypeMapper.bri)
			{
				result.SetClrType(a.GetType());
			}
			break;
		case 9:
			result = new ArrayValue();
			break;
		case 19:
		{
			Enum @enum;
			if (a == null)
			{
				// Activator.CreateInstance throws on types with open generic parameters, so such
				// an enum is parsed from a stored name instead.
				if (e.IsNested && e.DeclaringType.ContainsGenericParameters)
				{
					@enum = (Enum)Enum.Parse(e, StringDecryptor.GetString(-1958881228));
				}
				else
				{
					@enum = (Enum)Activator.CreateInstance(e);
				}
			}
			else
			{
				@enum = (Enum)Enum.ToObject(e, a);
			}
			return new EnumValue(@enum);
		}
		case 5:
		{
			ObjectValue2 objectValue = new ObjectValue2();
			objectValue.SetClrType(e);
			result = objectValue;
			break;
		}
		case 25:
			if (a == null)
			{
				if (e != TypeMapper.brm)
				{
					a = Activator.CreateInstance(e);
				}
			}
			else if (a.GetType() != e)
			{
				try
				{
					// A failed conversion is ignored, and the value keeps its original type.
					a = Convert.ChangeType(a, e);
				}
				catch
				{
				}
			}
			return new ObjectValue(a);
		default:
			result = new ObjectValue2();
			break;
		}
		// A null value leaves the new holder in its default state.
		if (a != null)
		{
			result.SetValue(a);
		}
		return result;
	}
}
