using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

/// <summary>
/// The position of an <see cref="XopNodeReader"/> in the node tree it reads: the current node, the element whose
/// attributes it is on, and a saved position to go back to when a move fails.
/// </summary>
internal sealed class NodeCursor
{
    private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";
    private const string XmlNamespace = "http://www.w3.org/XML/1998/namespace";
    private XmlNode current;
    private XmlNode element;
    private int attributeIndex = -1;
    private bool onAttributeValue;
    private readonly bool createdOnAttribute;
    private readonly XmlNameTable nameTable;
    private XmlNode savedNode;
    private int savedDepth;
    private int savedAttributeIndex;
    private bool savedOnAttributeValue;

    public NodeCursor(XmlNode node)
    {
        current = node;
        savedNode = node;
        createdOnAttribute = node.NodeType == XmlNodeType.Attribute;
        element = createdOnAttribute ? null : node;
        XmlDocument document = node.NodeType == XmlNodeType.Document ? (XmlDocument)node : node.OwnerDocument;
        nameTable = document.NameTable;
    }

    public XmlNode GetNode() { return current; }
    public XmlNodeType GetNodeType() { return current.NodeType; }
    public XmlNameTable GetNameTable() { return nameTable; }
    public string GetBaseUri() { return current.BaseURI; }
    public IXmlSchemaInfo GetSchemaInfo() { return current.SchemaInfo; }
    /// <summary>True when the reader was made on an attribute: it reads no further.</summary>
    public bool IsFinished() { return createdOnAttribute; }

    private bool HasEmptyName()
    {
        switch (current.NodeType)
        {
            case XmlNodeType.Text: case XmlNodeType.CDATA: case XmlNodeType.Comment: case XmlNodeType.Document:
            case XmlNodeType.DocumentFragment: case XmlNodeType.Whitespace: case XmlNodeType.SignificantWhitespace:
                return true;
        }
        return false;
    }

    public string GetName() { return HasEmptyName() ? string.Empty : current.Name; }
    public string GetLocalName() { return HasEmptyName() ? string.Empty : current.LocalName; }
    public string GetNamespaceUri() { return current.NamespaceURI; }
    public string GetPrefix() { return current.Prefix; }

    public bool HasValue()
    {
        switch (current.NodeType)
        {
            case XmlNodeType.Attribute: case XmlNodeType.Text: case XmlNodeType.CDATA: case XmlNodeType.ProcessingInstruction:
            case XmlNodeType.Comment: case XmlNodeType.Whitespace: case XmlNodeType.SignificantWhitespace:
            case XmlNodeType.XmlDeclaration: case XmlNodeType.DocumentType:
                return true;
        }
        return false;
    }

    public string GetValue()
    {
        if (current.NodeType == XmlNodeType.DocumentType) return ((XmlDocumentType)current).InternalSubset;
        if (current.NodeType == XmlNodeType.XmlDeclaration) return current.InnerText;
        return HasValue() ? current.Value : string.Empty;
    }

    public bool IsEmptyElement() { return current.NodeType == XmlNodeType.Element && ((XmlElement)current).IsEmpty; }
    public bool IsDefault() { return current.NodeType == XmlNodeType.Attribute && !((XmlAttribute)current).Specified; }

    /// <summary>The element whose attributes the cursor is on or at, if any.</summary>
    private XmlElement OwnerOfAttributes()
    {
        if (current.NodeType == XmlNodeType.Element) return (XmlElement)current;
        if (current.NodeType == XmlNodeType.Attribute) return element as XmlElement;
        return null;
    }

    public int GetAttributeCount()
    {
        XmlElement e = OwnerOfAttributes();
        return e == null ? 0 : e.Attributes.Count;
    }

    public string GetAttribute(string name)
    {
        XmlElement e = OwnerOfAttributes();
        XmlAttribute a = e == null ? null : e.GetAttributeNode(name);
        return a == null ? null : a.Value;
    }

    public string GetAttribute(string name, string namespaceUri)
    {
        XmlElement e = OwnerOfAttributes();
        XmlAttribute a = e == null ? null : e.GetAttributeNode(name, namespaceUri);
        return a == null ? null : a.Value;
    }

    public string GetAttribute(int index)
    {
        XmlElement e = OwnerOfAttributes();
        if (e == null || index < 0 || index >= e.Attributes.Count) throw new ArgumentOutOfRangeException("index");
        return e.Attributes[index].Value;
    }

    /// <summary>Remembers the position, to go back to with <see cref="RestorePosition"/>.</summary>
    public void PrepareMove(int depth)
    {
        savedNode = current;
        savedDepth = depth;
        savedAttributeIndex = attributeIndex;
        savedOnAttributeValue = onAttributeValue;
    }

    public void RestorePosition(ref int depth)
    {
        current = savedNode;
        depth = savedDepth;
        attributeIndex = savedAttributeIndex;
        onAttributeValue = savedOnAttributeValue;
    }

    /// <summary>Remembers the position and goes from an attribute (or its value) back to its element.</summary>
    public void SavePosition(ref int depth, ref XmlNodeType nodeType)
    {
        PrepareMove(depth);
        if (createdOnAttribute) return;
        if (onAttributeValue && current.NodeType != XmlNodeType.Attribute) SaveAttributePosition(ref depth);
        if (current.NodeType == XmlNodeType.Attribute)
        {
            current = ((XmlAttribute)current).OwnerElement;
            attributeIndex = -1;
            depth--;
            nodeType = XmlNodeType.Element;
        }
        if (current.NodeType == XmlNodeType.Element) element = current;
    }

    /// <summary>Goes from within an attribute's value back to the attribute.</summary>
    public void SaveAttributePosition(ref int depth)
    {
        if (createdOnAttribute || !onAttributeValue) return;
        while (current.NodeType != XmlNodeType.Attribute && (current = current.ParentNode) != null) depth--;
        onAttributeValue = false;
    }

    private bool MoveToAttribute(XmlElement e, XmlAttribute attribute)
    {
        if (attribute == null) return false;
        onAttributeValue = false;
        element = e;
        current = attribute;
        attributeIndex = IndexOf(e, attribute);
        return true;
    }

    private static int IndexOf(XmlElement e, XmlAttribute attribute)
    {
        for (int i = 0; i < e.Attributes.Count; i++) if (e.Attributes[i] == attribute) return i;
        return -1;
    }

    public bool MoveToAttribute(string name)
    {
        XmlElement e = createdOnAttribute ? null : OwnerOfAttributes();
        return e != null && MoveToAttribute(e, e.GetAttributeNode(name));
    }

    public bool MoveToAttribute(string name, string namespaceUri)
    {
        XmlElement e = createdOnAttribute ? null : OwnerOfAttributes();
        return e != null && MoveToAttribute(e, e.GetAttributeNode(name, namespaceUri));
    }

    public void MoveToAttribute(int index)
    {
        XmlElement e = createdOnAttribute ? null : OwnerOfAttributes();
        if (e == null) return;
        if (index < 0 || index >= e.Attributes.Count) throw new ArgumentOutOfRangeException("index");
        element = e;
        current = e.Attributes[index];
        attributeIndex = index;
    }

    public bool MoveToNextAttribute(ref int depth)
    {
        if (createdOnAttribute) return false;
        if (current.NodeType == XmlNodeType.Attribute)
        {
            if (attributeIndex >= element.Attributes.Count - 1) return false;
            current = element.Attributes[++attributeIndex];
            return true;
        }
        if (current.NodeType == XmlNodeType.Element && current.Attributes.Count > 0)
        {
            depth++;
            element = current;
            current = current.Attributes[0];
            attributeIndex = 0;
            return true;
        }
        return false;
    }

    public bool MoveToElement()
    {
        if (createdOnAttribute || current.NodeType != XmlNodeType.Attribute || element == null) return false;
        current = element;
        attributeIndex = -1;
        return true;
    }

    private bool MoveTo(XmlNode node)
    {
        if (node == null) return false;
        current = node;
        if (!onAttributeValue) attributeIndex = -1;
        return true;
    }

    public bool MoveToFirstChild() { return MoveTo(current.FirstChild); }
    public bool MoveToNextSibling() { return current.NodeType != XmlNodeType.Attribute && MoveTo(current.NextSibling); }
    public bool MoveToParent() { return MoveTo(current.ParentNode); }

    public bool ReadAttributeValue(ref int depth, ref bool resolveEntity, ref XmlNodeType nodeType)
    {
        if (current.NodeType == XmlNodeType.Attribute)
        {
            if (current.FirstChild == null) return false;
            current = current.FirstChild;
            nodeType = current.NodeType;
            depth++;
            onAttributeValue = true;
            return true;
        }
        if (!onAttributeValue) return false;
        if (current.NodeType == XmlNodeType.EntityReference && resolveEntity)
        {
            current = current.FirstChild;
            nodeType = current.NodeType;
            depth++;
            resolveEntity = false;
            return true;
        }
        XmlNode next = current.NextSibling;
        if (next == null && current.ParentNode != null && current.ParentNode.NodeType == XmlNodeType.EntityReference)
        {
            current = current.ParentNode;
            nodeType = XmlNodeType.EndEntity;
            depth--;
            return true;
        }
        if (next == null) return false;
        current = next;
        nodeType = current.NodeType;
        return true;
    }

    /// <summary>The element the cursor's namespace scope is that of.</summary>
    private XmlNode ScopeNode()
    {
        XmlNode n = current;
        while (n != null && n.NodeType != XmlNodeType.Element)
            n = n.NodeType == XmlNodeType.Attribute ? ((XmlAttribute)n).OwnerElement : n.ParentNode;
        return n;
    }

    public string LookupNamespace(string prefix)
    {
        if (createdOnAttribute) return null;
        if (prefix == "xmlns") return nameTable.Add(XmlnsNamespace);
        if (prefix == "xml") return nameTable.Add(XmlNamespace);
        prefix = prefix ?? string.Empty;
        string name = prefix.Length == 0 ? "xmlns" : "xmlns:" + prefix;
        for (XmlNode n = ScopeNode(); n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
        {
            XmlAttribute a = ((XmlElement)n).GetAttributeNode(name);
            if (a != null) return a.Value;
        }
        return prefix.Length == 0 ? string.Empty : null;
    }

    /// <summary>The namespace of the prefixes every reader knows, when the reader is not on a node.</summary>
    public string ResolveNamespace(string prefix)
    {
        if (createdOnAttribute) return null;
        if (prefix == "xmlns") return nameTable.Add(XmlnsNamespace);
        if (prefix == "xml") return nameTable.Add(XmlNamespace);
        return prefix == string.Empty ? nameTable.Add(string.Empty) : null;
    }

    public string LookupPrefix(string namespaceName)
    {
        if (namespaceName == null) return null;
        for (XmlNode n = ScopeNode(); n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
            foreach (XmlAttribute a in n.Attributes)
                if (a.NamespaceURI == XmlnsNamespace && a.Value == namespaceName)
                    return nameTable.Add(a.Prefix.Length == 0 ? string.Empty : a.LocalName);
        return null;
    }

    public IDictionary<string, string> GetNamespacesInScope(XmlNamespaceScope scope)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        for (XmlNode n = ScopeNode(); n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
        {
            foreach (XmlAttribute a in n.Attributes)
            {
                if (a.NamespaceURI != XmlnsNamespace) continue;
                string prefix = a.Prefix.Length == 0 ? string.Empty : a.LocalName;
                if (!result.ContainsKey(prefix)) result[prefix] = a.Value;
            }
            if (scope == XmlNamespaceScope.Local) break;
        }
        if (result.ContainsKey(string.Empty) && result[string.Empty].Length == 0) result.Remove(string.Empty);
        if (scope == XmlNamespaceScope.All) result["xml"] = XmlNamespace;
        return result;
    }
}
