/*
 * Validation helpers for configuration XML sections. A null node throws ArgumentNullException, and
 * a rule violation throws ConfigurationErrorsException carrying the offending node, with text from
 * MessageFormatter keys. The Remove*Attribute methods detach each attribute as they read it, so a
 * later RejectAttributes call sees only the attributes that were never consumed.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Xml;

internal sealed class XmlNodeHelper
{

	/// <summary>
	/// Returns true at the first element child. Text or comment children alone, or no children at
	/// all, give false.
	/// </summary>
	public static bool HasElementChildren(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		if (section.HasChildNodes)
		{
			for (int i = 0; i < section.ChildNodes.Count; i++)
			{
				if (section.ChildNodes[i] is XmlElement)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Throws on the first element child found, so even a single child element fails. Non-element
	/// children pass.
	/// </summary>
	public static void RejectMultipleElementChildren(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		foreach (XmlNode child in section.ChildNodes)
		{
			if (child is XmlElement)
			{
				throw new ConfigurationErrorsException(MessageFormatter.Format(
					"Exception_xmlUtilities_CannotHaveChildElements", new object[] { section.LocalName }), section);
			}
		}
	}

	/// <summary>
	/// Children are keyed by LocalName only, so namespaces are ignored. For example, with children
	/// &lt;a/&gt;&lt;b/&gt;&lt;a/&gt; the third child throws, reporting the section and "a".
	/// </summary>
	public static void RejectDuplicateChildNames(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		XmlElement sectionElement = section as XmlElement;
		System.Collections.Hashtable childs = new System.Collections.Hashtable();

		foreach (XmlNode child in sectionElement.ChildNodes)
		{
			if (child.NodeType == XmlNodeType.Element)
			{
				if (childs.Contains(child.LocalName))
					throw new ConfigurationErrorsException(
						MessageFormatter.Format("Exception_xmlUtilities_CannotHaveMangChildElements", new object[] { section.LocalName, child.LocalName }),
						section);

				childs.Add(child.LocalName, child);
			}
		}
	}

	public static void RejectAttributes(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		// Only the first attribute's name is reported.
		if (section.Attributes.Count != 0)
		{
			throw new ConfigurationErrorsException(
				MessageFormatter.Format("Exception_xmlUtilities_SectionCannotContainAttribute", new object[] { section.LocalName, section.Attributes[0].Name }),
				section);
		}
	}

	public static void RejectElement(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		// Throws when the node itself is an element.
		if (section.NodeType == XmlNodeType.Element)
		{
			throw new ConfigurationErrorsException(
				MessageFormatter.Format("Exception_xmlUtilities_SectionCannotBeChildElement", new object[] { section.LocalName }),
				section);
		}
	}

	public static void RequireCommentNode(XmlNode section)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		// Every node type other than a comment throws.
		if (section.NodeType != XmlNodeType.Comment)
		{
			throw new ConfigurationErrorsException(
				MessageFormatter.Format("Exception_xmlUtilities_SectionCannotBeChildElement", new object[] { section.LocalName }),
				section);
		}
	}

	public static XmlNode RemoveRequiredAttribute(XmlNode section, string attributeName, bool mandatory)
	{
		if (section == null)
		{
			throw new ArgumentNullException("Exception_xmlUtilities_ArgumentCouldNotBeNull");
		}

		// RemoveNamedItem returns the removed node, or null when the attribute is absent. The
		// attribute is removed even when it is not mandatory.
		XmlNode attribute = section.Attributes.RemoveNamedItem(attributeName);
		if (mandatory)
		{
			if (attribute == null)
			{
				throw new ConfigurationErrorsException(
					MessageFormatter.Format("Exception_xmlUtilities_SectionMissingAttribute", new object[] { section.LocalName, attributeName }),
					section);
			}
		}
		return attribute;
	}

	public static XmlNode RemoveStringAttribute(XmlNode section, string attributeName, bool mandatory, ref string value)
	{
		XmlNode attribute = RemoveRequiredAttribute(section, attributeName, mandatory);
		if (attribute != null)
		{
			value = attribute.Value;
		}

		return attribute;
	}

	public static XmlNode RemoveIntAttribute(XmlNode section, string attributeName, bool mandatory, ref int value)
	{
		XmlNode attribute = RemoveRequiredAttribute(section, attributeName, mandatory);
		if (attribute != null)
		{
			// The attribute is already detached when parsing runs, so a non-numeric value throws a
			// FormatException after the removal.
			value = Convert.ToInt32(attribute.Value, NumberFormatInfo.CurrentInfo);
		}

		return attribute;
	}

	public static XmlNode RemoveBoolAttribute(XmlNode section, string attributeName, bool mandatory, ref bool value)
	{
		XmlNode attribute = RemoveRequiredAttribute(section, attributeName, mandatory);
		if (attribute != null)
		{
			// Convert.ToBoolean accepts "True" or "False" in any case. Anything else throws a
			// FormatException.
			value = Convert.ToBoolean(attribute.Value, NumberFormatInfo.CurrentInfo);
		}

		return attribute;
	}

	protected static bool IsTypeAssignable(Type t1, Type t2)
	{
		// Returns true when a t2 value can be stored in a t1 variable, for example t1 Stream and
		// t2 MemoryStream.
		return t1.IsAssignableFrom(t2);
	}
}
