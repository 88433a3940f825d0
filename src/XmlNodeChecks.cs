/*
 * Checks XML configuration nodes and reads attributes from them, throwing
 * ConfigurationErrorsException with the offending node when a node has child elements, repeated
 * child element names, attributes, or non-comment content. The Remove*Attribute helpers detach
 * each attribute as they read it, so calling ThrowIfHasAttributes after reading every expected
 * attribute rejects any that are left over. The typed variants build on RemoveAttribute and write
 * to the ref argument only when the attribute was present, so the caller's default survives
 * otherwise.
 */
using System;
using System.Xml;
using System.Globalization;

internal sealed class XmlNodeChecks 
{
	/// <summary>
	/// Only direct children are examined, and text, comment or whitespace children don't count, so
	/// a node holding only text returns false.
	/// </summary>
	public static bool HasElementChildren(XmlNode node)
	{
		if (node	 == null) {
			throw new ArgumentNullException("node");
		}
		if (node.HasChildNodes) {
			for (int i = 0; i < node.ChildNodes.Count; i++) {
				if (node.ChildNodes[i] is XmlElement) {
					return true;
				}
			}
		}
		return false;
	}
	public static void ThrowIfNodeHasUnexpectedContent(XmlNode node)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		XmlNode childNode = null;
		// Stops at the first XmlElement child; text and comment children pass without error.
		foreach (XmlNode aNode in node.ChildNodes) {
			if (aNode is XmlElement) {
				childNode = aNode;
				break;
			}
		}
		if (childNode	 != null) {
			throw new System.Configuration.ConfigurationErrorsException(
				string.Format(CultureInfo.CurrentCulture, "Child elements are not supported below '{0}'", node.LocalName), 
				node);
		}
	}
	public static void ThrowIfDuplicateChildElements(XmlNode node)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		XmlElement element = node as XmlElement;
		// Keys are local names, so two children with the same local name but different prefixes
		// still count as duplicates; for example, <a><b/><c/><b/></a> throws on the second b.
		System.Collections.Hashtable childNodeNames = new System.Collections.Hashtable();
		foreach (XmlNode childNode in element.ChildNodes) {
			if (childNode.NodeType == XmlNodeType.Element) {
				if (childNodeNames.Contains(childNode.LocalName)) {
					throw new System.Configuration.ConfigurationErrorsException(
						string.Format(CultureInfo.CurrentCulture, "Only one '{1}' node is supported below '{0}'", node.LocalName, childNode.LocalName), 
						node);
				}
				childNodeNames.Add(childNode.LocalName, childNode);
			}
		}
	}
	public static void ThrowIfHasAttributes(XmlNode node)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		// The message names only the first remaining attribute; for example, <x y="1" z="2">
		// reports 'x.y'.
		if (node.Attributes.Count	 != 0) {
			throw new System.Configuration.ConfigurationErrorsException(
				string.Format(
					CultureInfo.CurrentCulture, 
					"Attributes are not supported in the '{0}.{1}' element", 
					node.LocalName, node.Attributes[0].Name),
				node);
		}
	}
	public static void ThrowIfElement(XmlNode node)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		if (node.NodeType == XmlNodeType.Element) {
			throw new System.Configuration.ConfigurationErrorsException(
				string.Format(CultureInfo.CurrentCulture, "Elements are not supported below '{0}'", node.LocalName), 
				node);
		}
	}
	public static void ThrowIfNotComment(XmlNode node)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		if (node.NodeType != XmlNodeType.Comment) {
			throw new System.Configuration.ConfigurationErrorsException(
				string.Format(CultureInfo.CurrentCulture, "Elements are not supported below '{0}'", node.LocalName), 
				node);
		}
	}
	public static XmlNode RemoveAttribute(XmlNode node, string attribute, bool required)
	{
		if (node == null) {
			throw new ArgumentNullException("node");
		}
		// RemoveNamedItem returns null when the attribute is absent, so a missing optional
		// attribute yields null without an error.
		XmlNode attr = node.Attributes.RemoveNamedItem(attribute);
		if (required) {
			if (attr == null) {
				throw new System.Configuration.ConfigurationErrorsException(
					string.Format(CultureInfo.CurrentCulture, "Missing attribute '{0}.{1}'", node.LocalName, attribute), 
					node);
			}
		}
		return attr;
	}
	public static XmlNode RemoveStringAttribute(XmlNode node, string attribute, bool required, ref string settingValue)
	{
		XmlNode attr = RemoveAttribute(node, attribute, required);
		if (attr != null) {
			settingValue = attr.Value;
		}
		return attr;
	}
	public static XmlNode RemoveIntAttribute(XmlNode node, string attribute, bool required, ref int settingValue)
	{
		XmlNode attr = RemoveAttribute(node, attribute, required);
		if (attr != null) {
			// A non-numeric or out-of-range value throws from Convert before the ref is set, but
			// the attribute has already been removed from the node.
			settingValue = Convert.ToInt32(attr.Value, System.Globalization.CultureInfo.CurrentCulture);
		}
		return attr;
	}
	public static XmlNode RemoveBoolAttribute(XmlNode node, string attribute, bool required, ref bool settingValue)
	{
		XmlNode attr = RemoveAttribute(node, attribute, required);
		if (attr != null) {
			// Convert.ToBoolean accepts "true" or "false" in any case; values such as "1" or "yes"
			// throw FormatException.
			settingValue = Convert.ToBoolean(attr.Value, System.Globalization.CultureInfo.CurrentCulture);
		}
		return attr;
	}

	protected static bool IsTypeCompatible(Type type1, Type type2)
	{
		// Object.Equals returns true when both types are null and false when only one is.
		return Object.Equals(type1,type2);
	}
}
