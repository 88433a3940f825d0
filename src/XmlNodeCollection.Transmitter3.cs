/*
 * Holds nodes added by the caller in an ArrayList and exposes them both as an XmlNodeList and
 * through the non-generic IList and ICollection interfaces. Every member forwards to that list.
 * Add, Insert and the IList indexer setter reject any value that is not an XmlNode, null included,
 * with ArgumentException, while removal and lookup accept any object.
 */
using System;
using System.Collections;
using System.Xml;

/// <summary>
/// A list of XML nodes that is filled by the caller.
/// </summary>
internal sealed class XmlNodeCollection : XmlNodeList, ICollection, IEnumerable, IList
{
    private ArrayList _nodes;

    public XmlNodeCollection()
    {
        _nodes = new ArrayList();
    }

    /// <summary>
    /// The index goes straight to the list, so an out-of-range index throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public override XmlNode Item(int index)
    {
        return (XmlNode)_nodes[index];
    }

    /// <summary>
    /// The list's enumerator throws InvalidOperationException if nodes are added or removed while
    /// it is in use.
    /// </summary>
    public override IEnumerator GetEnumerator()
    {
        return _nodes.GetEnumerator();
    }

    public override int Count
    {
        get { return _nodes.Count; }
    }

    public int Add(object value)
    {
        if (!(value is XmlNode))
            throw new ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1540013345)));
        return _nodes.Add(value);
    }

    public void Clear()
    {
        _nodes.Clear();
    }

    public bool Contains(object value)
    {
        return _nodes.Contains(value);
    }

    public int IndexOf(object value)
    {
        return _nodes.IndexOf(value);
    }

    public void Insert(int index, object value)
    {
        if (!(value is XmlNode))
            throw new ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1540013331)));
        _nodes.Insert(index, value);
    }

    public void Remove(object value)
    {
        _nodes.Remove(value);
    }

    public void RemoveAt(int index)
    {
        _nodes.RemoveAt(index);
    }

    /// <summary>
    /// A plain ArrayList is neither fixed-size nor read-only, so this and IsReadOnly report false.
    /// </summary>
    public bool IsFixedSize
    {
        get { return _nodes.IsFixedSize; }
    }

    public bool IsReadOnly
    {
        get { return _nodes.IsReadOnly; }
    }

    object IList.this[int index]
    {
        get { return _nodes[index]; }
        set
        {
            if (!(value is XmlNode))
                throw new ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1540013325)));
            _nodes[index] = value;
        }
    }

    public void CopyTo(Array array, int index)
    {
        _nodes.CopyTo(array, index);
    }

    public object SyncRoot
    {
        get { return _nodes.SyncRoot; }
    }

    public bool IsSynchronized
    {
        get { return _nodes.IsSynchronized; }
    }
}
