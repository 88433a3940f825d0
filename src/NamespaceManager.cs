/*
 * Tracks XML namespace bindings as one list in which a null entry marks the start of each scope.
 * Lookups scan from the list's end, so the innermost binding of a prefix wins. PopScope removes
 * back to the newest marker and Reset empties everything, handing entries to an ObjectPool for
 * reuse. Entries flagged local are the ones WriteLocalDeclarations emits for the innermost scope.
 * A caller therefore pushes a scope, adds or declares prefixes, writes the local declarations and
 * later pops the scope.
 */
using System;
using System.Collections.Generic;
using System.Xml;

sealed class NamespaceManager
{
    #region fields

    /// <summary>
    /// Scratch list reused by WriteLocalDeclarations to sort the innermost scope's local entries;
    /// it is emptied after each use.
    /// </summary>
    private List<NamespaceDeclaration> _tempList = new List<NamespaceDeclaration>();
    private List<NamespaceDeclaration> _entryDeclarations = new List<NamespaceDeclaration>();
    private ObjectPool<NamespaceDeclaration> _freeEntries = new ObjectPool<NamespaceDeclaration>(32);

    #endregion

    #region constructors

    public NamespaceManager()
    {
        Reset();
    }

    #endregion

    #region publics

    /// <summary>
    /// Adds a namespace definition to the current scope.
    /// </summary>
    public void AddNamespace(string prefix, string value)
    {
        // Add an entry to our entry list if it doesn't already exist
        if (ExistsNamespaceDefinition(prefix, value))
            _entryDeclarations.Add(NewEntry(prefix, value));
    }

    /// <summary>
    /// Takes an entry from the pool, or allocates one when Pop gives null, then copies prefix and
    /// URI into it; CopyFrom always marks the copy local.
    /// </summary>
    private NamespaceDeclaration CloneEntry(NamespaceDeclaration source)
    {
        NamespaceDeclaration entry = _freeEntries.Pop();
        if (entry == null)
            entry = new NamespaceDeclaration();
        entry.CopyFrom(source);
        return entry;
    }

    private NamespaceDeclaration NewEntry(string prefix, string value)
    {
        return NewEntry(prefix, value, false);
    }

    private NamespaceDeclaration NewEntry(string prefix, string value, bool isLocal)
    {
        NamespaceDeclaration entry = _freeEntries.Pop();
        if (entry == null)
            entry = new NamespaceDeclaration();
        entry.Set(prefix, value, isLocal);
        return entry;
    }

    /// <summary>
    /// Adds a scope marker to the declaration list.
    /// </summary>
    public void PushScope()
    {
        // The null marker bounds the current scope for PopScope, DeclarePrefix and
        // WriteLocalDeclarations, while lookups skip over it.
        _entryDeclarations.Add(null);
    }

    /// <summary>
    /// Closes the current scope and removes its namespace definitions.
    /// </summary>
    public void PopScope()
    {
        // Walks back from the end, removing and pooling each entry until the newest null marker,
        // which is also removed; with no marker in the list, every entry is removed.
        int endIndex = _entryDeclarations.Count;
        for (int i = endIndex - 1; i >= 0; i--)
        {
            NamespaceDeclaration cur = _entryDeclarations[i];
            _entryDeclarations.RemoveAt(i);
            if (cur == null)
                break; // blank namespace scope is last thing removed
            else
            {
                cur.Clear();
                _freeEntries.TryPush(cur);
            }
        }
    }

    /// <summary>
    /// Returns true when a new entry is needed. The innermost entry with the same prefix decides:
    /// true if its URI differs, false if it matches. For example, with a bound to urn:x in an outer
    /// scope, adding a with urn:x is skipped, while adding a with urn:y appends a shadowing entry.
    /// With no such entry, the two XmlNamespaceHelper checks decide.
    /// </summary>
    private bool ExistsNamespaceDefinition(string prefix, string value)
    {
        for (int i = _entryDeclarations.Count - 1; i >= 0; i--)
        {
            NamespaceDeclaration entry = _entryDeclarations[i];
            if (entry != null)
            {
                if (entry.GetPrefix() == prefix)
                {
                    return (entry.GetNamespaceUri() != value); // don't need to duplicate it
                }
            }
        }
        return !XmlNamespaceHelper.IsEmptyPair(prefix, value) && !XmlNamespaceHelper.IsNamespaceDeclarationPair(prefix, value);
    }

    /// <summary>
    /// returns the value associated with the specified
    /// prefix.
    /// </summary>
    /// <param name="prefix">the prefix to use to to find the namespace value.</param>
    /// <returns>The namespace value that is associated with the specified prefix</returns>
    public string LookupNamespace(string prefix)
    {
        // Inner scopes are checked first, so a prefix rebound in a nested scope yields the nested
        // URI; null means unbound.
        for (int i = _entryDeclarations.Count - 1; i >= 0; i--)
        {
            NamespaceDeclaration entry = _entryDeclarations[i];

            if (entry != null)
            {
                if (entry.GetPrefix() == prefix)
                {
                    return entry.GetNamespaceUri();
                }
            }
        }
        return null;
    }

    /// <summary>
    /// resolves the specified namespace value to a prefix that is defined in
    /// the current scope.</summary>
    /// <param name="value">The namespace value to resolve to a prefix.</param>
    /// <param name="isAttribute">Indicates whether the result should be useful as an attribute.</param>
    /// <returns>Returns the prefix that is associated with the specified namespace
    /// value.  Returns null if the namespace is not defined in the current scope.</returns>        
    public string LookupPrefix(string value, bool isAttribute)
    {
        for (int i = _entryDeclarations.Count - 1; i >= 0; i--)
        {
            NamespaceDeclaration entry = _entryDeclarations[i];
            if (entry == null) continue;
            if (entry.GetNamespaceUri() == value)
            {
                // A default binding does not apply to attributes, so for attributes it is skipped
                // and the search goes on outward.
                if (isAttribute && entry.GetPrefix().Length == 0) continue;

                String candidate = entry.GetPrefix();
                // A later entry with the same prefix rebinds it in an inner scope. Example: outer
                // a bound to urn:x and inner a bound to urn:y. Looking up urn:x finds the outer
                // entry, sees the inner rebinding and returns null without trying further entries.
                for (int j = i + 1; j < _entryDeclarations.Count; j++)
                {
                    NamespaceDeclaration hidingCandidate = _entryDeclarations[j];
                    if (hidingCandidate != null)
                    {
                        if (hidingCandidate.GetPrefix() == candidate)
                        {
                            return null; // hidden
                        }
                    }
                }
                return candidate;
            }
        }
        return null;
    }

    public void EnsureDeclared(string prefix, bool resolve, INamespaceResolver resolver)
    {
        // Lenient mode: the result is ignored, and a prefix the resolver cannot supply is left
        // undeclared.
        DeclarePrefix(prefix, resolve, resolver, true);
    }

    public void RequireNamespace(string prefix, bool resolve, INamespaceResolver resolver)
    {
        // Strict mode: an unresolved non-empty prefix makes DeclarePrefix return false. That
        // result becomes an XmlException naming the prefix and the resolver's description.
        if (!DeclarePrefix(prefix, resolve, resolver, false))
        {
            string context = resolver != null ? resolver.Describe() : null;
            throw new XmlException(MessageFormatter.Format(StringDecryptor.GetString(-1958908359), new object[] { prefix, context }));
        }
    }

    private bool DeclarePrefix(string prefix, bool resolve, INamespaceResolver resolver, bool lenient)
    {
        if (prefix == StringDecryptor.GetString(-1958900047))
            return true;

        // Stays true until the scan passes the newest null marker, so it tells whether a match
        // belongs to the innermost scope.
        bool inCurrentScope = true;
        for (int i = _entryDeclarations.Count - 1; i >= 0; i--)
        {
            NamespaceDeclaration entry = _entryDeclarations[i];
            if (entry == null)
            {
                inCurrentScope = false;
            }
            else if (entry.GetPrefix() == prefix)
            {
                if (inCurrentScope)
                {
                    // In strict mode, a non-local default binding of the current scope becomes
                    // local only if it differs from the nearest earlier local default binding.
                    // When no such binding exists, it becomes local if its URI is non-empty. For
                    // example, an inner default urn:y under a local default urn:x becomes local;
                    // under urn:y it stays non-local.
                    if (!lenient && entry.GetPrefix().Length == 0 && !entry.IsLocal())
                    {
                        int j = i - 1;
                        for (; j >= 0; j--)
                        {
                            NamespaceDeclaration outer = _entryDeclarations[j];
                            if (outer != null && outer.GetPrefix() == prefix && outer.IsLocal())
                            {
                                entry.SetLocal(outer.GetNamespaceUri() != entry.GetNamespaceUri());
                                break;
                            }
                        }
                        if (j < 0 && entry.GetNamespaceUri().Length > 0)
                            entry.SetLocal(true);
                    }
                    else
                    {
                        entry.SetLocal(true);
                    }
                }
                else if (!entry.IsLocal())
                {
                    // An outer binding that is not local is copied into the current scope as a
                    // local entry, since Add appends after the newest marker.
                    _entryDeclarations.Add(CloneEntry(entry));
                }
                return true;
            }
        }

        if (resolve)
        {
            string ns;
            if (resolver != null)
                ns = resolver.LookupNamespace(prefix);
            else
                ns = null;

            // Only a non-empty URI from the resolver creates a new local entry; a missing resolver
            // is treated like a null answer.
            if (ns != null && ns.Length > 0)
            {
                _entryDeclarations.Add(NewEntry(prefix, ns, true));
                return true;
            }
            // An unresolved prefix fails only in strict mode; an unresolved default prefix is
            // always accepted.
            if (prefix.Length != 0)
                return lenient;
            return true;
        }
        return true;
    }

    public void WriteLocalDeclarations(BufferedXmlWriter writer)
    {
        for (int i = _entryDeclarations.Count - 1; i >= 0; i--)
        {
            NamespaceDeclaration entry = _entryDeclarations[i];
            if (entry == null)
                break;
            if (entry.IsLocal())
                _tempList.Add(entry);
        }

        if (_tempList.Count == 0)
            return;

        // Ordered by ordinal prefix comparison before writing.
        _tempList.Sort(PrefixComparer.Instance());
        for (int i = 0; i < _tempList.Count; i++)
        {
            NamespaceDeclaration entry = _tempList[i];
            writer.WriteString(StringDecryptor.GetString(-1958908409));
            // The colon and prefix are written only for a non-empty prefix, so a default binding
            // is written without them.
            if (entry.GetPrefix() != null && entry.GetPrefix().Length > 0)
            {
                writer.WriteChar(':');
                writer.WriteString(entry.GetPrefix());
            }
            writer.WriteString(StringDecryptor.GetString(-1958899960));
            writer.Escape(entry.GetNamespaceUri(), BufferedXmlWriter.EscapeMode.AttributeValue);
            writer.WriteChar('"');
        }
        _tempList.Clear();
    }

    /// <summary>
    /// Unlike PopScope, removes every entry and marker, pooling the non-null ones, and also clears
    /// the scratch list.
    /// </summary>
    public void Reset()
    {
        _tempList.Clear();
        int endIndex = _entryDeclarations.Count;
        for (int i = endIndex - 1; i >= 0; i--)
        {
            NamespaceDeclaration cur = _entryDeclarations[i];
            _entryDeclarations.RemoveAt(i);
            if (cur != null)
            {
                cur.Clear();
                _freeEntries.TryPush(cur);
            }
        }
    }

    #endregion

    private sealed class PrefixComparer : IComparer<NamespaceDeclaration>
    {
        private static PrefixComparer s_instance = new PrefixComparer();

        public static PrefixComparer Instance()
        {
            return s_instance;
        }

        /// <summary>
        /// A null declaration throws ArgumentNullException instead of being ordered.
        /// </summary>
        public int Compare(NamespaceDeclaration x, NamespaceDeclaration y)
        {
            if (x == null)
                throw new ArgumentNullException(StringDecryptor.GetString(-1958908381));
            if (y == null)
                throw new ArgumentNullException(StringDecryptor.GetString(-1958908372));
            return string.CompareOrdinal(x.GetPrefix(), y.GetPrefix());
        }
    }

    private sealed class NamespaceDeclaration
    {
        private string _prefix;
        private string _ns;
        private bool _isLocal;
        public string GetPrefix()
        {
            return this._prefix;
        }
        public string GetNamespaceUri()
        {
            return this._ns;
        }
        public bool IsLocal()
        {
            return this._isLocal;
        }
        public void SetLocal(bool value)
        {
            this._isLocal = value;
        }
        public void Clear()
        {
            _prefix = null;
            _ns = null;
            _isLocal = false;
        }
        public void CopyFrom(NamespaceDeclaration src)
        {
            // Forces the copy local regardless of the source's flag.
            Set(src._prefix, src._ns, true);
        }
        public void Set(string prefix, string value, bool isLocal)
        {
            _prefix = prefix;
            _ns = value;
            _isLocal = isLocal;
        }
    }
}
