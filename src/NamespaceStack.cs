/*
 * Writes an XmlNode tree as text and tracks which namespace declarations each element must emit.
 * XmlNodeWriter walks the tree and, for each element, pushes a scope marker into a shared
 * NamespaceStack and collects attributes into a shared ElementScope. It then asks the stack which
 * bindings must be written, and emits the start tag, sorted declarations, sorted attributes,
 * children and end tag before popping the scope. NamespaceStack calls back into the writer through
 * IElementContext to resolve prefixes it has not seen. The remaining types are small helpers for
 * Microsoft.Web.Services3 messaging: a policy assertion, a header filter, a framing formatter, an
 * encoding lookup, a token store, a thread timeout, an empty stream and an unmanaged buffer
 * descriptor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using System.Web.Services.Configuration;

using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Security.Tokens;

/// <summary>
/// Holds namespace bindings as a flat list in which null entries mark the start of each element
/// scope. Searches run from the end, so the innermost binding for a prefix wins. PushScopeMarker
/// must come before an element's Declare calls, and PopScope must follow its end tag.
/// </summary>
internal sealed class NamespaceStack
{
    /// <summary>
    /// Scratch list used only inside WriteDeclarations; it is cleared after each write and on
    /// Reset, so it never carries entries between elements.
    /// </summary>
    private List<NamespaceEntry> outputEntries = new List<NamespaceEntry>();
    /// <summary>
    /// Bindings in document order, with a null marker before each element's own entries; the
    /// current scope is everything after the last null.
    /// </summary>
    private List<NamespaceEntry> entries = new List<NamespaceEntry>();
    /// <summary>
    /// Recycles entries removed by PopScope and Reset, each cleared first. The pool is built with
    /// 32; when Pop yields null a fresh entry is allocated instead.
    /// </summary>
    private ObjectPool<NamespaceEntry> entryPool = new ObjectPool<NamespaceEntry>(32);
    public NamespaceStack()
    {
        Reset();
    }
    /// <summary>
    /// Adds an unwritten entry to the current scope only when the nearest visible binding differs.
    /// For example, if an outer scope has p→urn:a, Declare("p", "urn:a") adds nothing, but
    /// Declare("p", "urn:b") adds p→urn:b.
    /// </summary>
    public void Declare(string prefix, string uri)
    {
        if (NeedsDeclaration(prefix, uri))
        {
            entries.Add(CreateEntry(prefix, uri));
        }
    }
    /// <summary>
    /// CopyFrom always marks the copy written, so a clone restates an outer binding as output in
    /// the current scope, whatever the source's flag was.
    /// </summary>
    private NamespaceEntry CloneEntry(NamespaceEntry source)
    {
        NamespaceEntry entry = entryPool.Pop();
        if (entry == null)
        {
            entry = new NamespaceEntry();
        }
        entry.CopyFrom(source);
        return entry;
    }
    private NamespaceEntry CreateEntry(string prefix, string uri)
    {
        return CreateEntry(prefix, uri, false);
    }
    /// <summary>
    /// Entries created from a context lookup pass written=true; plain declarations start unwritten
    /// and become written only through EnsureDeclared.
    /// </summary>
    private NamespaceEntry CreateEntry(string prefix, string uri, bool written)
    {
        NamespaceEntry entry = entryPool.Pop();
        if (entry == null)
        {
            entry = new NamespaceEntry();
        }
        entry.Set(prefix, uri, written);
        return entry;
    }
    public void PushScopeMarker()
    {
        // A null entry is the scope marker that PopScope, WriteDeclarations and EnsureDeclared
        // stop at or count.
        entries.Add(null);
    }
    /// <summary>
    /// Removes entries from the end back to and including the nearest marker, clearing and pooling
    /// each real entry. With no marker present, the whole list is emptied.
    /// </summary>
    public void PopScope()
    {
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            entries.RemoveAt(index);
            if (entry == null)
            {
                break;
            }
            entry.Clear();
            entryPool.TryPush(entry);
        }
    }
    /// <summary>
    /// The search crosses markers, so any enclosing scope's binding counts. It returns true only
    /// when the nearest binding with this prefix has a different URI. When no binding exists, it
    /// returns true unless one of the two XmlNamespaces checks matches the pair.
    /// </summary>
    private bool NeedsDeclaration(string prefix, string uri)
    {
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            if (entry != null)
            {
                if (entry.GetPrefix() == prefix)
                {
                    return entry.GetUri() != uri;
                }
            }
            continue;
        }
        return !XmlNamespaces.IsXmlPrefixBinding(prefix, uri) && !XmlNamespaces.IsXmlnsPrefixBinding(prefix, uri);
    }
    /// <summary>
    /// Returns the innermost URI bound to the prefix across all scopes, or null when the prefix was
    /// never declared.
    /// </summary>
    public string LookupUri(string prefix)
    {
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            if (entry != null)
            {
                if (entry.GetPrefix() == prefix)
                {
                    return entry.GetUri();
                }
            }
            continue;
        }
        return null;
    }
    /// <summary>
    /// Finds the innermost entry with this URI, skipping empty prefixes when requireNonEmpty is
    /// set. If a later entry rebinds the same prefix, the match is shadowed and null is returned
    /// without searching further out. Example: with [p→a, marker, p→b], FindPrefix("a", false)
    /// matches p at index 0, sees p at index 2, and returns null.
    /// </summary>
    public string FindPrefix(string uri, bool requireNonEmpty)
    {
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            if (entry != null)
            {
                if (entry.GetUri() == uri)
                {
                    if (!requireNonEmpty || entry.GetPrefix().Length > 0)
                    {
                        string prefix = entry.GetPrefix();
                        for (int later = index + 1; later < entries.Count; later++)
                        {
                            NamespaceEntry laterEntry = entries[later];
                            if (laterEntry != null && laterEntry.GetPrefix() == prefix)
                            {
                                return null;
                            }
                        }
                        return prefix;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Forces the prefix to be output in the current scope if it resolves; the result is ignored,
    /// so an unresolvable inclusive prefix is not an error.
    /// </summary>
    public void DeclareInclusive(string prefix, bool lookup, IElementContext context)
    {
        EnsureDeclared(prefix, lookup, context, true);
    }
    public void RequireDeclaration(string prefix, bool lookup, IElementContext context)
    {
        // EnsureDeclared returns false in one case only: lookup is set, no entry exists, the
        // context gives a null or empty URI, the prefix is non-empty and the call is not
        // inclusive.
        if (!EnsureDeclared(prefix, lookup, context, false))
        {
            // The element name comes from the context's current node and is used only for the
            // exception message.
            string elementName = context != null ? context.ElementName() : null;
            throw new XmlException(MessageFormatter.Format(StringDecryptor.ResolveString(1891801337), prefix, elementName));
        }
    }
    /// <summary>
    /// Decides whether the nearest binding of the prefix must be written on the current element,
    /// and marks or adds an entry so WriteDeclarations emits it. It returns false only for an
    /// unresolvable non-empty prefix in a non-inclusive call.
    /// </summary>
    private bool EnsureDeclared(string prefix, bool lookup, IElementContext context, bool inclusive)
    {
        // A prefix equal to this resolved constant counts as declared and leaves the stack
        // unchanged.
        if (prefix == StringDecryptor.ResolveString(1891772826))
        {
            return true;
        }
        // Turns false once a marker is crossed, meaning any match found after that belongs to an
        // enclosing element.
        bool inCurrentScope = true;
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            if (entry == null)
            {
                inCurrentScope = false;
            }
            else if (entry.GetPrefix() == prefix)
            {
                if (inCurrentScope)
                {
                    // A default-namespace (empty prefix) binding declared on this element is
                    // written only if it changes what is already in effect in the output.
                    // Inclusive calls and prefixed bindings skip this test and are always marked
                    // written.
                    if (!inclusive && entry.GetPrefix().Length == 0 && !entry.IsWritten())
                    {
                        // Searches outward for the nearest default-namespace entry that was
                        // actually written.
                        int outer = index - 1;
                        for (; outer >= 0; outer--)
                        {
                            NamespaceEntry outerEntry = entries[outer];
                            if (outerEntry != null && outerEntry.GetPrefix() == prefix && outerEntry.IsWritten())
                            {
                                // Written only when the URI differs. Example: outer written
                                // ""→urn:a and inner ""→urn:a leaves the inner one unwritten;
                                // inner ""→urn:b marks it written.
                                entry.SetWritten(outerEntry.GetUri() != entry.GetUri());
                                break;
                            }
                        }
                        // With no written outer default, only a non-empty URI is output, so ""→""
                        // at the top produces no declaration.
                        if (outer < 0 && entry.GetUri().Length > 0)
                        {
                            entry.SetWritten(true);
                        }
                    }
                    else
                    {
                        entry.SetWritten(true);
                    }
                }
                else if (!entry.IsWritten())
                {
                    entries.Add(CloneEntry(entry));
                }
                return true;
            }
        }
        // No entry exists for the prefix anywhere, so the context's view of the node is consulted.
        if (lookup)
        {
            string uri;
            if (context != null)
            {
                uri = context.LookupNamespace(prefix);
            }
            else
            {
                uri = null;
            }
            // A resolved URI is added as a written entry, making this element carry the
            // declaration.
            if (uri != null && uri.Length > 0)
            {
                entries.Add(CreateEntry(prefix, uri, true));
                return true;
            }
            // An unresolved non-empty prefix is acceptable for inclusive calls and an error for
            // required ones; an unresolved empty prefix is always acceptable.
            if (prefix.Length != 0)
            {
                return inclusive;
            }
            return true;
        }
        return true;
    }
    /// <summary>
    /// Emits only written entries of the current scope, stopping at the nearest marker. They are
    /// sorted by ordinal prefix comparison, so an empty prefix sorts before any named one.
    /// </summary>
    public void WriteDeclarations(IWriteTarget target)
    {
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            if (entry == null)
            {
                break;
            }
            if (entry.IsWritten())
            {
                outputEntries.Add(entry);
            }
        }
        if (outputEntries.Count == 0)
        {
            return;
        }
        outputEntries.Sort(NamespaceEntryComparer.GetInstance());
        for (int index = 0; index < outputEntries.Count; index++)
        {
            NamespaceEntry entry = outputEntries[index];
            // Each declaration is written as a resolved lead-in string, then ':' and the prefix
            // when non-empty, then a second resolved string, the URI escaped for attribute
            // context, and a closing quote.
            target.WriteString(StringDecryptor.ResolveString(1891801323));
            if (entry.GetPrefix() != null && entry.GetPrefix().Length > 0)
            {
                target.WriteChar(':');
                target.WriteString(entry.GetPrefix());
            }
            target.WriteString(StringDecryptor.ResolveString(1891772907));
            target.WriteEscaped(entry.GetUri(), IWriteTarget.EscapeMode.Attribute);
            target.WriteChar('"');
        }
        // Cleared so the next element starts with an empty scratch list.
        outputEntries.Clear();
    }
    /// <summary>
    /// Drops every entry and marker, clearing and pooling the real ones; the constructor calls this
    /// to start empty.
    /// </summary>
    public void Reset()
    {
        outputEntries.Clear();
        for (int index = entries.Count - 1; index >= 0; index--)
        {
            NamespaceEntry entry = entries[index];
            entries.RemoveAt(index);
            if (entry != null)
            {
                entry.Clear();
                entryPool.TryPush(entry);
            }
        }
    }
    /// <summary>
    /// A shared, stateless comparer that orders entries by ordinal prefix comparison and throws
    /// ArgumentNullException for a null entry.
    /// </summary>
    private sealed class NamespaceEntryComparer : IComparer<NamespaceEntry>
    {
        private static NamespaceEntryComparer instance = new NamespaceEntryComparer();
        public static NamespaceEntryComparer GetInstance()
        {
            return instance;
        }
        public int Compare(NamespaceEntry left, NamespaceEntry right)
        {
            if (left == null)
            {
                throw new ArgumentNullException(StringDecryptor.ResolveString(1891800606));
            }
            if (right == null)
            {
                throw new ArgumentNullException(StringDecryptor.ResolveString(1891800584));
            }
            return string.CompareOrdinal(left.GetPrefix(), right.GetPrefix());
        }
    }
    /// <summary>
    /// Entries are mutable so they can be cleared and reused from the pool; written records whether
    /// the binding is emitted on the element that owns the entry's scope.
    /// </summary>
    private sealed class NamespaceEntry
    {
        private string prefix;
        private string uri;
        private bool written;
        public string GetPrefix()
        {
            return prefix;
        }
        public string GetUri()
        {
            return uri;
        }
        public bool IsWritten()
        {
            return written;
        }
        public void SetWritten(bool value)
        {
            written = value;
        }
        public void Clear()
        {
            prefix = null;
            uri = null;
            written = false;
        }
        public void CopyFrom(NamespaceEntry source)
        {
            Set(source.prefix, source.uri, true);
        }
        public void Set(string newPrefix, string newUri, bool newWritten)
        {
            prefix = newPrefix;
            uri = newUri;
            written = newWritten;
        }
    }
}
/// <summary>
/// Converts a value and an optional extra string to and from an element whose prefix, name and
/// namespace are resolved constants. The value is always written as an attribute, using a constant
/// when the value is null. The extra goes into a child element only when it is non-empty.
/// </summary>
internal sealed class XmlValueElement
{
    private string value;
    private string extra;
    public XmlValueElement(string value, string extra)
    {
        this.value = value;
        this.extra = extra;
    }
    public string GetValue()
    {
        return value;
    }
    public XmlElement ToXml(XmlDocument document)
    {
        XmlElement element = document.CreateElement(StringDecryptor.ResolveString(1891774280), StringDecryptor.ResolveString(1891774271), StringDecryptor.ResolveString(1891774226));
        if (value != null)
        {
            element.SetAttribute(StringDecryptor.ResolveString(1891774201), value);
        }
        else
        {
            element.SetAttribute(StringDecryptor.ResolveString(1891774201), StringDecryptor.ResolveString(1891774185));
        }
        if (extra != null && extra.Length > 0)
        {
            // The child's namespace uses the same resolved constant that stands in for a null
            // value above.
            XmlElement child = document.CreateElement(StringDecryptor.ResolveString(1891774139), StringDecryptor.ResolveString(1891774114), StringDecryptor.ResolveString(1891774185));
            child.SetAttribute(StringDecryptor.ResolveString(1891774104), extra);
            element.AppendChild(child);
        }
        return element;
    }
    public void FromXml(XmlElement element)
    {
        // Only an element whose local name and namespace match the ones ToXml uses is accepted;
        // anything else raises ArgumentException naming what was found.
        if (element.LocalName != StringDecryptor.ResolveString(1891774271) || element.NamespaceURI != StringDecryptor.ResolveString(1891774226))
        {
            throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891766680), StringDecryptor.ResolveString(1891774271), element.LocalName, element.NamespaceURI));
        }
        // Both fields are reset first, so a missing child leaves extra null. GetAttribute yields
        // an empty string, not null, when the attribute is absent.
        value = null;
        extra = null;
        value = element.GetAttribute(StringDecryptor.ResolveString(1891774201));
        foreach (XmlNode node in element.ChildNodes)
        {
            // Only the first child element with the expected name and namespace that also carries
            // the attribute supplies extra; later matches are ignored.
            if (node is XmlElement)
            {
                XmlElement child = node as XmlElement;
                if (child.LocalName.Equals(StringDecryptor.ResolveString(1891774114)) && child.NamespaceURI.Equals(StringDecryptor.ResolveString(1891774185)) && child.HasAttribute(StringDecryptor.ResolveString(1891774104)))
                {
                    extra = child.GetAttribute(StringDecryptor.ResolveString(1891774104));
                    break;
                }
            }
        }
    }
    public string GetExtra()
    {
        return extra;
    }
}
/// <summary>
/// Contributes a filter only on the client output path, handing the stored document to a
/// SoapBodyCaptureFilter. The other three directions return null, so no filter is added there.
/// </summary>
internal sealed class DocumentPolicyAssertion : SecurityPolicyAssertion
{
    private XmlDocument document;
    public DocumentPolicyAssertion(XmlDocument document)
    {
        this.document = document;
    }
    public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
    {
        return null;
    }
    public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
    {
        return new SoapBodyCaptureFilter(document);
    }
    public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
    {
        return null;
    }
    public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
    {
        return null;
    }
}
internal sealed class EncodingResolver
{
    /// <summary>
    /// Maps a charset label through CharsetNames, then asks the framework for that encoding. A null
    /// or empty mapped name, or any exception from Encoding.GetEncoding such as an unsupported
    /// name, yields null rather than an error.
    /// </summary>
    public static Encoding GetEncoding(string charset)
    {
        string name = CharsetNames.GetEncodingName(charset);
        Encoding encoding = null;
        try
        {
            if (name != null && name.Length > 0)
            {
                encoding = Encoding.GetEncoding(name);
            }
        }
        catch
        {
        }
        return encoding;
    }
}
/// <summary>
/// Also serves as the IElementContext for NamespaceStack, so currentNode must be set to the element
/// being written before any namespace check calls back into ElementName or LookupNamespace.
/// </summary>
internal sealed class XmlNodeWriter : IElementContext
{
    private readonly NamespaceStack namespaces;
    /// <summary>
    /// Position relative to the document element. Whitespace is written only inside it, and
    /// comments and processing instructions receive it so the target can place them.
    /// </summary>
    private WriteState2 state;
    private readonly IWriteTarget target;
    private int depth;
    private readonly ElementScope scope;
    /// <summary>
    /// Prefixes forced onto every element through DeclareInclusive; null when SplitPrefixList
    /// yields no array.
    /// </summary>
    private readonly string[] inclusivePrefixes;
    private XmlNode currentNode;
    private bool includeComments;
    public XmlNodeWriter(IWriteTarget target, NamespaceStack namespaces, ElementScope scope, string inclusivePrefixList, bool includeComments)
    {
        this.target = target;
        this.namespaces = namespaces;
        this.scope = scope;
        state = WriteState2.BeforeDocumentElement;
        inclusivePrefixes = XmlNamespaces.SplitPrefixList(inclusivePrefixList);
        this.includeComments = includeComments;
    }
    public string ElementName()
    {
        return currentNode.Name;
    }
    /// <summary>
    /// For a non-empty prefix, the element's own prefix is checked first, then its attributes. The
    /// attribute loop does not break, so the last matching attribute wins. Otherwise
    /// XmlNode.GetNamespaceOfPrefix searches in-scope declarations and returns an empty string when
    /// none is found, which EnsureDeclared treats as unresolved.
    /// </summary>
    public string LookupNamespace(string prefix)
    {
        string uri = null;
        if (prefix.Length > 0)
        {
            if (currentNode.Prefix == prefix)
            {
                uri = currentNode.NamespaceURI;
            }
            else if (currentNode is XmlElement && ((XmlElement)currentNode).HasAttributes)
            {
                foreach (XmlAttribute attribute in currentNode.Attributes)
                {
                    if (attribute.Prefix == prefix)
                    {
                        uri = attribute.NamespaceURI;
                    }
                }
            }
        }
        if (uri == null)
        {
            uri = currentNode.GetNamespaceOfPrefix(prefix);
        }
        return uri;
    }
    public void Write(XmlNode node)
    {
        WriteNode(node);
    }
    private void WriteNode(XmlNode node)
    {
        switch (node.NodeType)
        {
            // Attributes are written by WriteElement, so a standalone attribute node produces no
            // output here.
            case XmlNodeType.Attribute:
                {
                    break;
                }
            case XmlNodeType.CDATA:
                {
                    WriteCData(node as XmlCDataSection);
                    break;
                }
            case XmlNodeType.Comment:
                {
                    WriteComment(node as XmlComment);
                    break;
                }
            case XmlNodeType.Document:
                {
                    WriteDocument(node as XmlDocument);
                    break;
                }
            case XmlNodeType.Element:
                {
                    WriteElement(node as XmlElement);
                    break;
                }
            case XmlNodeType.EntityReference:
                {
                    WriteEntityReference(node as XmlEntityReference);
                    break;
                }
            case XmlNodeType.ProcessingInstruction:
                {
                    WriteProcessingInstruction(node as XmlProcessingInstruction);
                    break;
                }
            case XmlNodeType.SignificantWhitespace:
                {
                    WriteSignificantWhitespace(node as XmlSignificantWhitespace);
                    break;
                }
            case XmlNodeType.Text:
                {
                    WriteText(node as XmlText);
                    break;
                }
            case XmlNodeType.Whitespace:
                {
                    WriteWhitespace(node as XmlWhitespace);
                    break;
                }
            // Any node type not listed, such as a document fragment, is written only through its
            // children.
            default:
                {
                    WriteChildren(node);
                    break;
                }
        }
    }
    private void WriteCData(XmlCDataSection node)
    {
        target.WriteEscaped(node.Data, IWriteTarget.EscapeMode.CData);
    }
    private void WriteComment(XmlComment node)
    {
        if (includeComments)
        {
            target.WriteComment(node.Value, state);
        }
    }
    /// <summary>
    /// Resets the state per document and advances it around the document element, so whitespace
    /// before and after the root is dropped and comments and processing instructions know which
    /// side of the root they are on.
    /// </summary>
    private void WriteDocument(XmlDocument node)
    {
        state = WriteState2.BeforeDocumentElement;
        for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
        {
            if (child.NodeType == XmlNodeType.Element)
            {
                state = WriteState2.InsideDocumentElement;
                WriteNode(child);
                state = WriteState2.AfterDocumentElement;
            }
            else
            {
                WriteNode(child);
            }
        }
    }
    private void WriteElement(XmlElement element)
    {
        // The marker goes in first so declarations found among the attributes land in this
        // element's own scope.
        state = WriteState2.InsideDocumentElement;
        namespaces.PushScopeMarker();
        // The scope is shared across recursion; clearing it here is safe because it is sorted and
        // written before any child element reuses it.
        scope.Clear();
        if (element.HasAttributes)
        {
            XmlAttributeCollection attributes = element.Attributes;
            for (int index = attributes.Count - 1; index >= 0; index--)
            {
                XmlAttribute attribute = attributes[index];
                string prefix = null;
                string uri = null;
                // Namespace declaration attributes go into the stack instead of the attribute list
                // and are output, if at all, by WriteDeclarations.
                if (XmlNamespaces.TryGetNamespaceDeclaration(attribute, ref prefix, ref uri))
                {
                    namespaces.Declare(prefix, uri);
                }
                else
                {
                    if (attribute.Prefix == null || attribute.Prefix.Length == 0)
                    {
                        // An unprefixed attribute in a namespace is replaced by a copy carrying
                        // the prefix the element has in scope for that URI, so it can be checked
                        // and written with a prefix.
                        if (attribute.NamespaceURI.Length > 0)
                        {
                            prefix = element.GetPrefixOfNamespace(attribute.NamespaceURI);
                            XmlAttribute prefixed = element.OwnerDocument.CreateAttribute(prefix, attribute.LocalName, attribute.NamespaceURI);
                            prefixed.InnerText = attribute.InnerText;
                            attribute = prefixed;
                        }
                    }
                    scope.Add(attribute);
                }
            }
        }
        // Only an element with an empty prefix has its own URI declared as the default binding
        // here; prefixed elements rely on the attribute declarations or the lookup in
        // RequireDeclaration.
        if (element.Prefix != null && element.Prefix.Length == 0)
        {
            namespaces.Declare(element.Prefix, element.NamespaceURI);
        }
        currentNode = element;
        if (inclusivePrefixes != null)
        {
            for (int index = 0; index < inclusivePrefixes.Length; index++)
            {
                namespaces.DeclareInclusive(inclusivePrefixes[index], true, this);
            }
        }
        // The element's prefix must resolve, or an XmlException names the prefix and element; an
        // empty prefix always passes.
        namespaces.RequireDeclaration(element.Prefix, true, this);
        for (int index = 0; index < scope.GetCount(); index++)
        {
            string attributePrefix = scope.GetPrefix(index);
            // Unprefixed attributes need no binding, so only prefixed ones are checked.
            if (attributePrefix.Length > 0)
            {
                namespaces.RequireDeclaration(attributePrefix, true, this);
            }
        }
        // Declarations are written before the sorted attributes, both inside the start tag.
        target.WriteChar('<');
        target.WriteString(element.Name);
        namespaces.WriteDeclarations(target);
        scope.Sort();
        scope.Write(target);
        target.WriteChar('>');
        depth++;
        for (XmlNode child = element.FirstChild; child != null; child = child.NextSibling)
        {
            WriteNode(child);
        }
        depth--;
        // The end tag is always written explicitly after the children, even for an empty element.
        target.WriteString(StringDecryptor.ResolveString(1891801330));
        target.WriteString(element.Name);
        target.WriteChar('>');
        // Popped after the end tag so this element's bindings are no longer visible to its
        // siblings.
        namespaces.PopScope();
    }
    private void WriteEntityReference(XmlEntityReference node)
    {
        WriteChildren(node);
    }
    private void WriteChildren(XmlNode node)
    {
        for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
        {
            WriteNode(child);
        }
    }
    private void WriteProcessingInstruction(XmlProcessingInstruction node)
    {
        target.WriteProcessingInstruction(node.Name, node.Value, state);
    }
    private void WriteSignificantWhitespace(XmlSignificantWhitespace node)
    {
        if (state == WriteState2.InsideDocumentElement)
        {
            target.WriteWhitespace(node.Value);
        }
    }
    private void WriteText(XmlText node)
    {
        target.WriteEscaped(node.Value, IWriteTarget.EscapeMode.Text);
    }
    private void WriteWhitespace(XmlWhitespace node)
    {
        if (state == WriteState2.InsideDocumentElement)
        {
            target.WriteWhitespace(node.Value);
        }
    }
}
/// <summary>
/// Rejects a null collection with ArgumentNullException, skips null tokens, and adds the rest to a
/// cache constructed with 4.
/// </summary>
internal sealed class IssuedTokenStore
{
    private IssuedTokenCache cache;
    public IssuedTokenStore(IEnumerable<SecurityToken> tokens)
    {
        SecurityToken token = null;
        if (tokens == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891800078));
        }
        cache = new IssuedTokenCache(4);
        foreach (SecurityToken current in tokens)
        {
            token = current;
            if (token == null)
            {
                continue;
            }
            cache.Add(token);
        }
    }
    public IssuedTokenCache GetCache()
    {
        return cache;
    }
}
/// <summary>
/// Checking expiry has a side effect: once the given time reaches the expiration, the stored thread
/// is aborted with a TimeoutException as the abort state and the item reports itself expired.
/// Earlier checks return false and do nothing.
/// </summary>
internal sealed class ThreadAbortTimeout : CacheItem
{
    private System.Threading.Thread thread;
    internal ThreadAbortTimeout(System.Threading.Thread thread, TimeSpan timeout) : base(timeout)
    {
        this.thread = thread;
    }
    internal override bool IsExpired(DateTime now)
    {
        if (now >= ExpirationTime())
        {
            thread.Abort(new TimeoutException(MessageFormatter.GetString(StringDecryptor.ResolveString(1891795263))));
            return true;
        }
        return false;
    }
}
/// <summary>
/// Adds the context's referrals to the envelope header only when at least one referral exists; a
/// null envelope throws ArgumentNullException.
/// </summary>
internal sealed class ReferralHeaderFilter : SoapFilterBase
{
    public override void ProcessMessage(SoapEnvelope envelope)
    {
        if (envelope == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891767242));
        }
        if (envelope.Context.Referrals.Count > 0)
        {
            envelope.CreateHeader().AppendChild(envelope.Context.Referrals.GetXml(envelope));
        }
    }
}
/// <summary>
/// Reports no read, write or seek capability, with length and position 0. Close does nothing, so
/// repeated closing is harmless, while Read, Write, Flush, Seek, SetLength and setting Position
/// throw InvalidOperationException.
/// </summary>
internal sealed class NullStream : System.IO.Stream
{
    public override bool CanRead
    {
        get
        {
            return false;
        }
    }
    public override bool CanSeek
    {
        get
        {
            return false;
        }
    }
    public override bool CanWrite
    {
        get
        {
            return false;
        }
    }
    public override long Length
    {
        get
        {
            return 0L;
        }
    }
    public override void SetLength(long value)
    {
        throw new InvalidOperationException();
    }
    public override void Close()
    {
    }
    public override long Seek(long offset, System.IO.SeekOrigin origin)
    {
        throw new InvalidOperationException();
    }
    public override long Position
    {
        get
        {
            return 0L;
        }
        set
        {
            throw new InvalidOperationException();
        }
    }
    public override void Flush()
    {
        throw new InvalidOperationException();
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
        throw new InvalidOperationException();
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
        throw new InvalidOperationException();
    }
}
internal sealed partial class FramedSoapFormatter : Microsoft.Web.Services3.Messaging.ISoapFormatter
{
    bool Microsoft.Web.Services3.Messaging.ISoapFormatter.MatchContentType(string contentType)
    {
        return ContentTypeHelper.IsAlternateMediaType(contentType);
    }
    /// <summary>
    /// Writes one framing record whose id is a resolved string plus a new GUID and whose type is
    /// the envelope's SOAP namespace as an absolute URI. The envelope is serialized with the MTOM
    /// formatter into the record body. The writer is then closed and the underlying stream flushed.
    /// </summary>
    void Microsoft.Web.Services3.Messaging.ISoapFormatter.Serialize(SoapEnvelope envelope, System.IO.Stream stream)
    {
        if (envelope == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891767242));
        }
        if (stream == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891775378));
        }
        Microsoft.Web.Services3.Messaging.Framing.FramingWriter writer = new Microsoft.Web.Services3.Messaging.Framing.FramingWriter(stream);
        int length = -1;
        Microsoft.Web.Services3.Messaging.Framing.FramingRecord record = writer.NewRecord(StringDecryptor.ResolveString(1891767258) + System.Guid.NewGuid().ToString(), envelope.CurrentSoap.NamespaceURI, 
        Microsoft.Web.Services3.Messaging.Framing.FramingTypeFormat.AbsoluteUri, length);
        Microsoft.Web.Services3.Messaging.ISoapFormatter formatter = new Microsoft.Web.Services3.Messaging.SoapMtomFormatter();
        formatter.Serialize(envelope, record.BodyStream);
        if (writer != null)
        {
            writer.Close();
        }
        stream.Flush();
    }
    /// <summary>
    /// Reads the first framing record, limited by the configured maximum message length. It
    /// requires an absolute-URI type format and a SOAP namespace as the type, otherwise it throws
    /// FramingFormatException, then deserializes the body with the MTOM formatter.
    /// </summary>
    Microsoft.Web.Services3.SoapEnvelope Microsoft.Web.Services3.Messaging.ISoapFormatter.Deserialize(System.IO.Stream stream)
    {
        if (stream == null)
        {
            throw new ArgumentNullException(StringDecryptor.ResolveString(1891775378));
        }
        Microsoft.Web.Services3.Messaging.Framing.FramingReader reader = new Microsoft.Web.Services3.Messaging.Framing.FramingReader(stream,
        WebServicesConfiguration.MessagingConfiguration.MaxMessageLengthInBytes);
        Microsoft.Web.Services3.Messaging.Framing.FramingRecord record = reader.ReadRecord();
        if (record.TypeFormat != Microsoft.Web.Services3.Messaging.Framing.FramingTypeFormat.AbsoluteUri)
        {
            throw new Microsoft.Web.Services3.Messaging.Framing.FramingFormatException(MessageFormatter.GetString(StringDecryptor.ResolveString(1891776197)));
        }
        if (!Microsoft.Web.Services3.SoapHelper.IsSoapNamespace(record.Type))
        {
            throw new Microsoft.Web.Services3.Messaging.Framing.FramingFormatException(MessageFormatter.Format(StringDecryptor.ResolveString(1891776200), Microsoft.Web.Services3.SoapHelper.Soap11.NamespaceURI, Microsoft.Web.Services3.SoapHelper.Soap12.NamespaceURI, record.Type));
        }
        try
        {
            Microsoft.Web.Services3.Messaging.ISoapFormatter formatter = new Microsoft.Web.Services3.Messaging.SoapMtomFormatter();
            return formatter.Deserialize(record.BodyStream);
        }
        finally
        {
            record.Close();
            reader.Close();
        }
    }
}
/// <summary>
/// Allocates one unmanaged block holding a descriptor followed directly by a single entry. The
/// descriptor's Buffers field points at that entry; the entry starts with size 0, type 2 and a null
/// buffer.
/// </summary>
unsafe internal sealed class NativeBuffer : UnmanagedBuffer
{
    private byte[] bytes;
    public unsafe NativeBuffer() : base(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BufferDescriptor)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(BufferEntry)))
    {
        BufferDescriptor* descriptor = (BufferDescriptor*)(void*)GetPointer();
        // Pointer arithmetic on descriptor + 1 advances by one descriptor's size, landing on the
        // entry that the allocation placed right after it.
        IntPtr entryPointer = (IntPtr)(void*)(descriptor + 1);
        descriptor->Version = (uint)0;
        descriptor->Count = (uint)1;
        descriptor->Buffers = entryPointer;
        BufferEntry* entry = (BufferEntry*)(void*)entryPointer;
        entry->Size = (uint)0;
        entry->BufferType = (uint)2;
        entry->Buffer = System.IntPtr.Zero;
    }
    public unsafe byte[] GetBytes()
    {
        // The entry's bytes are copied into managed memory once and cached. While the entry's size
        // is still 0 the result stays null and is rechecked on the next call.
        if (bytes == null)
        {
            BufferDescriptor* descriptor = (BufferDescriptor*)(void*)GetPointer();
            BufferEntry* entry = (BufferEntry*)(descriptor + 1);
            if (entry->Size > 0)
            {
                bytes = NativeHelpers.ReadUnmanagedBytes(entry->Buffer, entry->Size);
            }
        }
        return bytes;
    }
}
