/*
 * Converts between a whole number of seconds written as a string and a TimeSpan. Both directions
 * use the current culture rather than the culture argument.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;
using System.Globalization;

internal sealed class TimeSpanSecondsConverter: TypeConverter
{
    public override System.Boolean CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
    {
        return sourceType == typeof(string);
    }

    public override System.Boolean CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
    {
        return destinationType == typeof(System.TimeSpan);
    }

    public override System.Object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, System.Object value)
    {
        // A null value throws ArgumentNullException, and any non-string value throws
        // ArgumentOutOfRangeException with a message that includes the value's type name.
        if (value == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977243));
        }

        if (value.GetType() != typeof(string))
        {
            throw new System.ArgumentOutOfRangeException(StringDecoder.GetString(1539977243), LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977239), new object[]
            {
                value.GetType().ToString()
            }));
        }

        // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException for
        // values outside Int32. For example, "90" gives 1 minute 30 seconds, and "-5" gives a
        // negative span.
        System.Int32 seconds = System.Convert.ToInt32(value as string, System.Globalization.CultureInfo.CurrentCulture);
        return System.TimeSpan.FromSeconds((double)seconds);
    }

    public override System.Object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, System.Object value, System.Type destinationType)
    {
        if (destinationType == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977217));
        }

        // Only string is produced; any other destination type throws ArgumentOutOfRangeException
        // naming the requested type.
        if (destinationType != typeof(string))
        {
            throw new System.ArgumentOutOfRangeException(StringDecoder.GetString(1539977217), LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977239), new object[]
            {
                destinationType.ToString()
            }));
        }

        // The cast to Int64 cuts off fractional seconds, so 90.9 seconds becomes "90". A value
        // that is not a TimeSpan fails the cast with InvalidCastException.
        return System.Convert.ToString((System.Int64)((System.TimeSpan)value).TotalSeconds, System.Globalization.CultureInfo.CurrentCulture);
    }
}
