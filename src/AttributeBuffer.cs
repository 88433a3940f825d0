/// <summary>
/// Collects an element's attributes as reusable entries so they can be looked up, sorted and
/// written out as markup. AddEntry takes an entry from the pool, or makes a new one when Pop
/// returns null, fills it, and appends it to an array that doubles when full. Reset empties each
/// used slot and offers its entry back to the pool, so one buffer can serve element after element.
/// Sort orders entries by namespace URI and then local name. WriteTo emits them in their current
/// order, each preceded by a space, with the value escaped for attribute context and closed by a
/// double quote.
/// </summary>
internal sealed class AttributeBuffer {
    private int count;
    private AttributeEntry[] entries = new AttributeEntry[8];
    private readonly ObjectPool<AttributeEntry> pool = new ObjectPool<AttributeEntry>(16);
    public AttributeBuffer() {
        // With count still zero the loop in Reset runs no iterations, so this only sets count to
        // 0.
        Reset();
    }
    public int GetCount() {
        return count;
    }
    public void AddAttribute(System.Xml.XmlAttribute attribute) {
        AddEntry(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI, attribute.Value);
    }
    public void AddEntry(string prefix, string localName, string namespaceUri, string value) {
        AttributeEntry entry = pool.Pop();
        if (entry == null) {
            entry = new AttributeEntry();
        }
        entry.Set(prefix, localName, namespaceUri, value);
        AttributeEntry[] grown;
        // The initial array holds 8 entries. The ninth AddEntry copies them into 16 slots, and the
        // seventeenth copies them into 32.
        if (count == entries.Length) {
            grown = new AttributeEntry[entries.Length * 2];
            System.Array.Copy(entries, 0, grown, 0, count);
            entries = grown;
        }
        entries[count++] = entry;
    }
    public void Reset() {
        for (int index = 0; index < count; index++) {
            AttributeEntry entry = entries[index];
            // The slot is nulled before the entry goes back to the pool, so the array keeps no
            // reference to an entry that a later AddEntry may refill.
            entries[index] = null;
            entry.Clear();
            pool.TryPush(entry);
        }
        count = 0;
    }
    public void WriteTo(EscapingTextWriter writer) {
        for (int index = 0; index < count; index++) {
            entries[index].WriteTo(writer);
        }
    }
    public string Find(string localName, string namespaceUri) {
        for (int index = 0; index < count; index++) {
            AttributeEntry entry = entries[index];
            // The string == operator compares ordinally and is case-sensitive. A null namespaceUri
            // matches only entries stored with null, not with an empty string; the first match
            // wins.
            if (entry.LocalName == localName) {
                if (entry.NamespaceUri == namespaceUri) {
                    return entry.Value;
                }
            }
        }
        return null;
    }
    public string GetPrefixAt(int index) {
        // Only indexes below count are valid. Slots past it are spare capacity holding null.
        if (index < 0 || index >= count) {
            throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString(862037684));
        }
        return entries[index].Prefix;
    }
    public void Sort() {
        // Only the first count slots are sorted, so the null tail never reaches the comparer.
        // Array.Sort is not stable, so entries with equal namespace and local name may change
        // order.
        System.Array.Sort(entries, 0, count, AttributeComparer.GetInstance());
    }
    private sealed class AttributeComparer : System.Collections.IComparer {
        private static AttributeComparer instance = new AttributeComparer();
        public static AttributeComparer GetInstance() {
            return instance;
        }
        public int Compare(object x, object y) {
            if (!(x is AttributeEntry)) {
                throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862003828)), ResourceStrings.GetString(862003782));
            }
            if (!(y is AttributeEntry)) {
                throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862003806)), ResourceStrings.GetString(862003792));
            }
            AttributeEntry left = x as AttributeEntry;
            AttributeEntry right = y as AttributeEntry;
            // CompareOrdinal puts null before any string and an empty string before any non-empty
            // one, so ("", "b") sorts ahead of ("urn:x", "a").
            int result = string.CompareOrdinal(left.NamespaceUri, right.NamespaceUri);
            if (result == 0) {
                return string.CompareOrdinal(left.LocalName, right.LocalName);
            }
            return result;
        }
    }
    private sealed class AttributeEntry {
        internal string Prefix;
        internal string LocalName;
        internal string NamespaceUri;
        internal string Value;
        public void Set(string prefix, string localName, string namespaceUri, string value) {
            Prefix = prefix;
            LocalName = localName;
            NamespaceUri = namespaceUri;
            Value = value;
        }
        public void Clear() {
            Prefix = null;
            LocalName = null;
            NamespaceUri = null;
            Value = null;
        }
        public void WriteTo(EscapingTextWriter writer) {
            writer.WriteChar(' ');
            // A null or empty prefix writes just the local name, so "id" comes out instead of
            // "p:id".
            if (Prefix != null && Prefix.Length != 0) {
                writer.WriteRaw(Prefix);
                writer.WriteChar(':');
            }
            writer.WriteRaw(LocalName);
            writer.WriteRaw(ResourceStrings.GetString(862035379));
            writer.WriteEscaped(Value, EscapingTextWriter.AttributeMode.Attribute);
            writer.WriteChar('"');
        }
    }
}
