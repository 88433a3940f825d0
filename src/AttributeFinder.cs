/*
 * Returns a member's first attribute, inherited ones included, whose type is exactly the given
 * type, or null if none matches.
 */
using System;
using System.Reflection;

internal sealed class AttributeFinder
{
    internal static object GetCustomAttributeOfType(MemberInfo pInfo, Type attributeType)
    {
        object[] attrs = pInfo.GetCustomAttributes(true);
        foreach (object customAttr in attrs)
            if (customAttr.GetType() == attributeType)
                return customAttr;

        return null;
    }
}
