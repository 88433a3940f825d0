using System;
using System.Text;

/// <summary>
/// Holds only null or a boxed value type under type code 0x19; reference types are rejected.
/// </summary>
sealed class ObjectValue : ValueBase { private object payload; public ObjectValue(object val) : base(0x19) { if(val != null && !(val is ValueType)) { throw new ArgumentException(); } payload = val; }
	public object GetPayload() { return payload; }
	
	public void SetPayload(object val) { if(val != null && !(val is ValueType)) { throw new ArgumentException(); } payload = val; }
	
	public override object GetValue() { return GetPayload(); }
	
	public override void SetValue(object ofs) { SetPayload(ofs); }
	
	/// <summary>
	/// Generic types matched here by namespace and name skip the field copy and are replaced whole.
	/// </summary>
	private static bool IsFieldCopyable(Type typ)
	{
		if(typ.IsGenericType && typ.Namespace == StringDecryptor.GetString(-1958881667))
		{
			string nam = typ.Name;
			if(nam == StringDecryptor.GetString(-1958881720) || nam == StringDecryptor.GetString(-1958881705))
			{
				return false;
			}
		}
		return true;
	}
	
	public override ValueBase Assign(ValueBase val)
	{
		SetClrType(val.GetClrType());
		switch(val.GetTypeCode())
		{
			case 0x19: object source = ((ObjectValue) val).GetPayload(); object target = GetPayload();
				if(target != null && source != null)
				{
					Type typ = target.GetType();
					// For the same non-primitive, non-enum type, fields are copied into the
					// existing box, so holders of that box see the new value.
					if(!typ.IsPrimitive && !typ.IsEnum && typ == source.GetType() && IsFieldCopyable(typ))
					{
						foreach(var fi in typ.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
						{
							fi.SetValue(target, fi.GetValue(source));
						}
						break;
					}
				}
				SetPayload(source); break;
			case 0x7: SetPayload(((ObjectValue2) val).GetObject()); break;
			default: SetPayload(val.GetValue()); break;
		}
		return this;
	}
	
	public override ValueBase Clone()
	{
		// The copy holds the same payload reference, so an in-place field copy by Assign shows
		// through both.
		ObjectValue copy = new ObjectValue(payload);
		copy.SetClrType(GetClrType());
		return copy;
	}
}
