/*
 * TypeConverter between Type objects and strings. Reading resolves the string through
 * TransportTypeResolver.ResolveType, and writing returns the Type's ToString. Both directions
 * accept only string and reject null or other types with argument exceptions.
 */
using System;
using System.ComponentModel;
using System.Globalization;

internal sealed class TypeStringConverter : TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

	public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string);

	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	{
		if (value == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958883882));
		}
		else if (value.GetType() != typeof(string))
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958883933), MessageFormatter.Format(StringDecryptor.GetString(-1958883924), new object[] { value.GetType().ToString() }));
		}

		return Microsoft.Web.Services3.TransportTypeResolver.ResolveType((string)value, true);
	}

	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
	{
		if (destType == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958883910));
		}
		else if (destType != typeof(string))
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958883961), MessageFormatter.Format(StringDecryptor.GetString(-1958883924), new object[] { destType.ToString() }));
		}
		else if (value == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958883952));
		}

		// value must be a Type; any other object fails this cast with InvalidCastException.
		return ((Type)value).ToString();
	}
}
