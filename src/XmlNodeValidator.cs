/*
 * Checks configuration XML nodes and reads their attributes. Problems are reported as
 * ConfigurationErrorsException with the offending node attached, so the error can point to its
 * place in the file. The Reject methods only inspect nodes and throw. The RemoveAttribute methods
 * take each attribute out of the node as they read it, so a later RejectAttributes call flags only
 * attributes that nothing consumed. Every public method throws ArgumentNullException for a null
 * node.
 */
using System;
using System.Configuration;
using System.Configuration.Install;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml;
using System.Xml.Serialization;

internal sealed class XmlNodeValidator
{
    /// <summary>
    /// Looks only at direct children and returns true at the first element. Text, comment and
    /// whitespace children are skipped, so a node holding only text gives false.
    /// </summary>
    public static System.Boolean HasElementChild(System.Xml.XmlNode node)
    {
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        if (node.HasChildNodes)
        {
            System.Int32 index = 0;
            while (index < node.ChildNodes.Count)
            {
                if (node.ChildNodes[index] is System.Xml.XmlElement)
                {
                    return true;
                }

                index++;
            }
        }

        return false;
    }

    public static void RejectChildElements(System.Xml.XmlNode node)
    {
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        // Non-element children such as comments and text are allowed; the first element child
        // causes the throw.
        foreach (System.Xml.XmlNode child in node.ChildNodes)
        {
            if (!(child is System.Xml.XmlElement))
            {
                continue;
            }

            throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977403), new object[]
            {
                node.LocalName
            }), node);
        }
    }

    public static void RejectDuplicateChildNames(System.Xml.XmlNode node)
    {
        System.Xml.XmlElement element;
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        element = node as System.Xml.XmlElement;
        // Keyed by local name only, so children with the same local name in different namespaces
        // still count as duplicates. For example, children x, y, x throw at the second x, and the
        // message names the parent and x.
        System.Collections.Hashtable names = new System.Collections.Hashtable();
        foreach (System.Xml.XmlNode child in element.ChildNodes)
        {
            if (child.NodeType == System.Xml.XmlNodeType.Element) 
            {
                if (names.Contains(child.LocalName))
                {
                    throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977396), new object[]
                    {
                        node.LocalName, child.LocalName
                    }), node);
                }

                names.Add(child.LocalName, child);
            }
        }
    }

    public static void RejectAttributes(System.Xml.XmlNode node)
    {
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        // The message names only the first attribute, even when several remain.
        if (node.Attributes.Count != 0)
        {
            throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977377), new object[]
            {
                node.LocalName, node.Attributes[0].Name
            }), node);
        }
    }

    public static void RejectElement(System.Xml.XmlNode node)
    {
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        // Throws only when the node itself is an element; comments, text and other node types
        // pass.
        if (node.NodeType == System.Xml.XmlNodeType.Element) 
        {
            throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977362), new object[]
            {
                node.LocalName
            }), node);
        }
    }

    public static void RejectNonComment(System.Xml.XmlNode node)
    {
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        // Any node other than a comment throws, including text and whitespace nodes, and the
        // message is the same one RejectElement uses.
        if (node.NodeType != System.Xml.XmlNodeType.Comment) 
        {
            throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977362), new object[]
            {
                node.LocalName
            }), node);
        }
    }

    public static System.Xml.XmlNode RemoveRequiredAttribute(System.Xml.XmlNode node, System.String attributeName, System.Boolean required)
    {
        System.Xml.XmlNode attribute;
        if (node == null) 
        {
            throw new System.ArgumentNullException(StringDecoder.GetString(1539977420));
        }

        // RemoveNamedItem returns the attribute and also removes it from the node. A missing
        // attribute yields null, which is returned as is unless required is set.
        attribute = node.Attributes.RemoveNamedItem(attributeName);
        if (required) 
        {
            if (attribute == null) 
            {
                throw new System.Configuration.ConfigurationErrorsException(LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977359), new object[]
                {
                    node.LocalName, attributeName
                }), node);
            }
        }

        return attribute;
    }

    public static System.Xml.XmlNode RemoveAttributeString(System.Xml.XmlNode node, System.String attributeName, System.Boolean required, ref System.String value)
    {
        System.Xml.XmlNode attribute = RemoveRequiredAttribute(node, attributeName, required);
        // value is written only when the attribute exists, so the caller's preset value acts as
        // the default for an optional attribute.
        if (attribute != null) 
        {
            value = attribute.Value;
        }

        return attribute;
    }

    public static System.Xml.XmlNode RemoveAttributeInt(System.Xml.XmlNode node, System.String attributeName, System.Boolean required, ref System.Int32 value)
    {
        System.Xml.XmlNode attribute = RemoveRequiredAttribute(node, attributeName, required);
        if (attribute != null) 
        {
            // Parsed with the current culture, so "12" gives 12. Non-numeric text throws
            // FormatException after the attribute has already been removed.
            value = System.Convert.ToInt32(attribute.Value, System.Globalization.CultureInfo.CurrentCulture);
        }

        return attribute;
    }

    public static System.Xml.XmlNode RemoveAttributeBool(System.Xml.XmlNode node, System.String attributeName, System.Boolean required, ref System.Boolean value)
    {
        System.Xml.XmlNode attribute = RemoveRequiredAttribute(node, attributeName, required);
        if (attribute != null) 
        {
            // Convert.ToBoolean accepts True or False in any letter case; "1" or "yes" throws
            // FormatException.
            value = System.Convert.ToBoolean(attribute.Value, System.Globalization.CultureInfo.CurrentCulture);
        }

        return attribute;
    }

    protected static System.Boolean IsTypeAssignable(System.Type type, System.Type expectedType)
    {
        // Passes both types to SecurityXmlHelper unchanged and returns its answer.
        return SecurityXmlHelper.IsAssignableToAnyInterface(type, expectedType);
    }
}
