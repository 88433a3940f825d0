using System;
using System.Collections.Generic;

// The kind of value ValueBase.Create makes for a type: its type code, 19 an enum, 9 an array, 25 another struct, 5 another class.
internal static class TypeMapper
{
	public static readonly Type bri = typeof(object);
	public static readonly Type brm = typeof(void);

	private static readonly Dictionary<Type, int> kinds = new Dictionary<Type, int>
	{
		{ typeof(IntPtr), 0 }, { typeof(int), 1 }, { typeof(uint), 3 }, { typeof(ulong), 6 }, { typeof(object), 7 },
		{ typeof(double), 8 }, { typeof(decimal), 10 }, { typeof(char), 12 }, { typeof(byte), 13 }, { typeof(long), 14 },
		{ typeof(bool), 15 }, { typeof(ushort), 16 }, { typeof(sbyte), 17 }, { typeof(UIntPtr), 20 }, { typeof(float), 22 },
		{ typeof(short), 26 }
	};

	// A by-reference type is kept as the type it refers to.
	public static Type brq(Type type)
	{
		return type.IsByRef ? type.GetElementType() : type;
	}

	public static int bru(Type type)
	{
		int kind;
		if (kinds.TryGetValue(type, out kind))
		{
			return kind;
		}
		if (type.IsEnum)
		{
			return 19;
		}
		if (type.IsArray)
		{
			return 9;
		}
		if (type.IsPointer)
		{
			return 0;
		}
		return type.IsValueType ? 25 : 5;
	}
}
