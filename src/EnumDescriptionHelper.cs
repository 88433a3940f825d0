/*
 * Maps enum values to display text taken from their DescriptionAttribute, and maps text back to
 * values. It falls back to the member name when a field has no description, and to Enum.Parse when
 * no description matches.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;

internal sealed class EnumDescriptionHelper
{
    internal static System.String GetDescription(System.Enum value)
    {
        System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
        // The first DescriptionAttribute on the field wins; when there is none, the member name is
        // returned instead.
        System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
        if (attributes.Length > 0)
        {
            return attributes[0].Description;
        }

        return value.ToString();
    }

    internal static System.Object ParseEnumByText(System.Type enumType, System.String text)
    {
        return FindEnumByDescription(enumType, text, false);
    }

    internal static System.Object FindEnumByDescription(System.Type enumType, System.String text, System.Boolean ignoreCase)
    {
        // Both sides are lowered with the current culture, so "fancy" matches a description of
        // "Fancy" when case is ignored.
        if (ignoreCase) 
        {
            text = text.ToLower();
        }

        foreach (System.Enum value in System.Enum.GetValues(enumType))
        {
            System.String description = GetDescription(value);
            if (ignoreCase) 
            {
                description = description.ToLower();
            }

            if (description == text)
            {
                return value;
            }
        }

        // Reached only when no description matched. Enum.Parse then tries member names and numeric
        // text, and throws ArgumentException if neither fits.
        return System.Enum.Parse(enumType, text, ignoreCase);
    }
}
