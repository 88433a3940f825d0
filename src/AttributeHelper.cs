/*
 * Returns the first custom attribute on a member, inherited ones included, whose runtime type
 * exactly equals the given type, else null.
 */
using System;
using System.Reflection;

sealed class AttributeHelper
{
    static internal object GetAttribute(MemberInfo member, Type type)
    {
            object[] attributes = member.GetCustomAttributes(true);
            foreach (object attribute in attributes)
            {
                if (attribute.GetType() == type)
                    return attribute;
            }

        return null;
    }
}
