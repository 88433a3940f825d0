using System.Xml;

/// <summary>What NamespaceStack asks of the element it declares namespaces for.</summary>
internal interface IElementContext
{
    string ElementName();

    string LookupNamespace(string prefix);
}

/// <summary>The attributes of the element XmlNodeWriter writes: an AttributeBuffer under the names the 002 serializer calls.</summary>
internal sealed class ElementScope
{
    private readonly AttributeBuffer attributes = new AttributeBuffer();

    public void Clear()
    {
        attributes.Reset();
    }

    public void Add(XmlAttribute attribute)
    {
        attributes.AddAttribute(attribute);
    }

    public int GetCount()
    {
        return attributes.GetCount();
    }

    public string GetPrefix(int index)
    {
        return attributes.GetPrefixAt(index);
    }

    public void Sort()
    {
        attributes.Sort();
    }

    public void Write(IWriteTarget target)
    {
        attributes.WriteTo(target);
    }

    /// <summary>Releases the attributes once a serialization is done.</summary>
    public void sz()
    {
        attributes.Reset();
    }
}
