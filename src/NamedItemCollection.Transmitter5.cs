using System;
using System.Collections;
using System.Collections.Generic;

internal sealed class NamedItemCollection : ICollection
{
    // a "named" header is one that can be accessed via an indexer
    private int _numIndexedHeaders = 0;
    private int _version = 0;               // this metric can help to detect changes during enumeration of headers
    private Hashtable _namedHeaders = new Hashtable();

    private static HashSet<string> _namedHeaderNames;

    public NamedItemCollection()
    {
    }

    public HeaderEntry GetPrimary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958897748)] as HeaderEntry;
    }

    public void SetPrimary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958897748))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897772));
        }
        this[StringDecryptor.GetString(-1958897748)] = header;
    }

    public HeaderEntry GetSecondary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958897823)] as HeaderEntry;
    }

    public void SetSecondary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958897823))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897797));
        }
        this[StringDecryptor.GetString(-1958897823)] = header;
    }

    public HeaderEntry GetTertiary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958897852)] as HeaderEntry;
    }

    public void SetTertiary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958897852))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897884));
        }
        this[StringDecryptor.GetString(-1958897852)] = header;
    }

    public HeaderEntry GetQuaternary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958897871)] as HeaderEntry;
    }

    public void SetQuaternary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958897871))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897920));
        }
        this[StringDecryptor.GetString(-1958897871)] = header;
    }

    public HeaderEntry GetQuinary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958878714)] as HeaderEntry;
    }

    public void SetQuinary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958878714))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897907));
        }
        this[StringDecryptor.GetString(-1958878714)] = header;
    }

    public HeaderEntry GetSenary()
    {
        return _namedHeaders[StringDecryptor.GetString(-1958897898)] as HeaderEntry;
    }

    public void SetSenary(HeaderEntry header)
    {
        if (header != null && header.GetName() != StringDecryptor.GetString(-1958897898))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897786)), StringDecryptor.GetString(-1958897941));
        }
        this[StringDecryptor.GetString(-1958897898)] = header;
    }

    public int Count
    {
        get { return _namedHeaders.Count + _numIndexedHeaders; }
    }

    public bool IsSynchronized
    {
        get { return false; }
    }

    public object SyncRoot
    {
        get { return this; }
    }

    public IEnumerator GetEnumerator()
    {
        return new SnapshotEnumerator(this);
    }

    public void CopyTo(Array array, int index)
    {
        if (array == null)
        {
            throw new ArgumentNullException(StringDecryptor.GetString(-1958897932));
        }
        if (index < 0 || index >= array.Length)
        {
            throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958897983), MessageFormatter.Format(StringDecryptor.GetString(-1958897974)));
        }
        if (array.Length - index < Count)
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958897960)), StringDecryptor.GetString(-1958898010));
        }
        foreach (object header in this)
        {
            array.SetValue(header, index++);
        }
    }

    public void Clear()
    {
        _namedHeaders.Clear();
        _numIndexedHeaders = 0;
        _version++;
    }

    public void Add(string name, string actor)
    {
        if (name == null)
        {
            throw new ArgumentNullException(StringDecryptor.GetString(-1958897997));
        }
        if (actor == null)
        {
            throw new ArgumentNullException(StringDecryptor.GetString(-1958897988));
        }

        bool named = false;
        if (name == StringDecryptor.GetString(-1958878714)
            || name == StringDecryptor.GetString(-1958897823)
            || name == StringDecryptor.GetString(-1958897852)
            || name == StringDecryptor.GetString(-1958897871)
            || name == StringDecryptor.GetString(-1958897898)
            )
        {
            named = true;
        }

        HeaderEntry header = new HeaderEntry(name, actor);
        Add(header, named);
    }

    public void Add(HeaderEntry header)
    {
        if (header == null)
        {
            throw new ArgumentNullException(StringDecryptor.GetString(-1958898039));
        }
        Add(header, IsNameNamed(header.GetName()));
    }

    private static bool IsNameNamed(string name)
    {
        if (name == null)
        {
            return false;
        }
        if (_namedHeaderNames == null)
        {
            HashSet<string> names = new HashSet<string>();
            names.Add(StringDecryptor.GetString(-1958878714));
            names.Add(StringDecryptor.GetString(-1958897823));
            names.Add(StringDecryptor.GetString(-1958897852));
            names.Add(StringDecryptor.GetString(-1958897748));
            names.Add(StringDecryptor.GetString(-1958897871));
            names.Add(StringDecryptor.GetString(-1958898030));
            names.Add(StringDecryptor.GetString(-1958878287));
            names.Add(StringDecryptor.GetString(-1958898079));
            names.Add(StringDecryptor.GetString(-1958898070));
            names.Add(StringDecryptor.GetString(-1958898059));
            names.Add(StringDecryptor.GetString(-1958898049));
            names.Add(StringDecryptor.GetString(-1958898100));
            names.Add(StringDecryptor.GetString(-1958898081));
            names.Add(StringDecryptor.GetString(-1958898127));
            names.Add(StringDecryptor.GetString(-1958898176));
            names.Add(StringDecryptor.GetString(-1958897898));
            names.Add(StringDecryptor.GetString(-1958898163));
            _namedHeaderNames = names;
        }
        return _namedHeaderNames.Contains(name);
    }

    private void Add(HeaderEntry header, bool named)
    {
        if (named)
        {
            if (_namedHeaders[header.GetName()] != null)
            {
                throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958898149)));
            }
            _namedHeaders[header.GetName()] = header;
            _version++;
            return;
        }

        // Indexed header
        ArrayList headers = _namedHeaders[header.GetName()] as ArrayList;
        if (headers == null)
        {
            headers = new ArrayList();
            _namedHeaders[header.GetName()] = headers;
        }

        headers.Add(header);
        if (headers.Count > 1)
        {
            _numIndexedHeaders++;
        }
        _version++;
    }

    public void Remove(string name)
    {
        ArrayList headerList;
        object collection = _namedHeaders[name];
        if (collection == null)
        {
            return;
        }

        headerList = collection as ArrayList;
        if (headerList != null)
        {
            _numIndexedHeaders -= headerList.Count - 1;
        }

        _namedHeaders.Remove(name);
        _version++;
    }

    public void Remove(HeaderEntry header)
    {
        if (IsNameNamed(header.GetName()))
        {
            Remove(header.GetName());
        }
        else
        {
            ArrayList headerList = _namedHeaders[header.GetName()] as ArrayList;
            if (headerList != null && headerList.Contains(header))
            {
                headerList.Remove(header);
                if (headerList.Count > 0)
                {
                    _numIndexedHeaders--;
                }
                else
                {
                    _namedHeaders.Remove(header.GetName());
                }
            }
        }
        _version++;
    }

    public bool ContainsKey(string name)
    {
        return _namedHeaders.Contains(name);
    }

    public bool Contains(HeaderEntry header)
    {
        ArrayList headerList;
        if (IsNameNamed(header.GetName()))
        {
            return ContainsKey(header.GetName());
        }

        headerList = _namedHeaders[header.GetName()] as ArrayList;
        if (headerList == null)
        {
            return false;
        }
        else
        {
            return headerList.Contains(header);
        }
    }

    public HeaderEntry GetFirst(string name)
    {
        if (IsNameNamed(name))
        {
            return (HeaderEntry)_namedHeaders[name];
        }
        ArrayList list = _namedHeaders[name] as ArrayList;
        if (list != null)
        {
            return (HeaderEntry)list[0];
        }
        return null;
    }

    public HeaderEntry[] GetAll(string name)
    {
        ArrayList list;
        if (IsNameNamed(name))
        {
            HeaderEntry header = (HeaderEntry)_namedHeaders[name];
            if (header != null)
            {
                return new HeaderEntry[] { header };
            }
        }
        else
        {
            list = _namedHeaders[name] as ArrayList;
            if (list != null)
            {
                return (HeaderEntry[])list.ToArray(typeof(HeaderEntry));
            }
        }
        return new HeaderEntry[0];
    }

    public HeaderEntry this[string name]
    {
        get
        {
            if (!IsNameNamed(name))
            {
                throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958898199)));
            }
            return (HeaderEntry)_namedHeaders[name];
        }
        set
        {
            if (!IsNameNamed(name))
            {
                throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958898199)));
            }
            if (value == null)
            {
                _namedHeaders.Remove(name);
            }
            else
            {
                _namedHeaders[name] = value;
            }
            _version++;
        }
    }

    private sealed class SnapshotEnumerator : IEnumerator
    {
        private NamedItemCollection _from;
        private int _version;
        private IEnumerator _valuesEnumerator;
        private HeaderEntry _current;
        private ArrayList _currentList;
        private int _currentIndex = -1;

        public SnapshotEnumerator(NamedItemCollection from)
        {
            _from = from;
            _version = from._version;
            Reset();
        }

        public void Reset()
        {
            _currentIndex = -1;
            _valuesEnumerator = _from._namedHeaders.Values.GetEnumerator();
        }

        public object Current
        {
            get
            {
                if (_version != _from._version)
                {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958897698)));
                }
                if (_currentIndex >= 0)
                {
                    return _currentList[_currentIndex];
                }

                return _current;
            }
        }

        public bool MoveNext()
        {
            if (_currentIndex != -1)
            {
                int newIndex = _currentIndex + 1;
                _currentIndex = newIndex;
                if (newIndex < _currentList.Count)
                {
                    return true;
                }
            }

            if (!_valuesEnumerator.MoveNext())
            {
                return false;
            }

            _currentList = _valuesEnumerator.Current as ArrayList;
            if (_currentList != null)
            {
                _currentIndex = 0;
            }
            else
            {
                _currentIndex = -1;
                _current = (HeaderEntry)_valuesEnumerator.Current;
            }

            return true;
        }
    }
}
