/// <summary>
/// Presents an XmlNode subtree as a forward-only XmlReader by walking it with a NodeCursor while
/// keeping its own depth, node type and read state. Read and Skip both go through ReadInternal,
/// whose first call positions on the start node; later calls use ReadNext to descend into children
/// and ReadNextSibling to move across or climb to parents. Climbing produces EndElement and
/// EndEntity events that are not separate nodes. Node properties report empty defaults unless the
/// state is Interactive, and base64 reads use a XopBinaryReader that every move or Read finishes
/// first.
/// </summary>
internal sealed class XopNodeReader : System.Xml.XmlReader, System.Xml.IXmlNamespaceResolver, Microsoft.Web.Services3.Mime.IStreamXmlReader
{
    private NodeCursor cursor;
    private System.Xml.XmlNodeType nodeType;
    /// <summary>
    /// Depth relative to the start node: 0 there, one more for each child or attribute entered, one
    /// less on each climb back.
    /// </summary>
    private int depth;
    private System.Xml.ReadState readState;
    /// <summary>
    /// Set only by SetEndOfFile and never cleared after construction, so once true every later read
    /// returns false at once.
    /// </summary>
    private bool isEndOfFile;
    /// <summary>
    /// Set by ResolveEntity; the next descent into the entity reference clears it.
    /// </summary>
    private bool resolveEntity;
    /// <summary>
    /// True when reading starts at a Document or DocumentFragment; then siblings are followed at
    /// depth 0, whereas a start element ends with its own end tag.
    /// </summary>
    private bool startsAtDocument;
    /// <summary>
    /// True between base64 reads; Read and every successful move call EndBinaryRead while it is
    /// set.
    /// </summary>
    private bool isReadingBinary;
    private XopBinaryReader base64Decoder;
    public XopNodeReader(System.Xml.XmlNode node)
    {
        Initialize(node);
    }
    private void Initialize(System.Xml.XmlNode node)
    {
        cursor = new NodeCursor(node);
        depth = 0;
        readState = System.Xml.ReadState.Initial;
        isEndOfFile = false;
        nodeType = System.Xml.XmlNodeType.None;
        resolveEntity = false;
        startsAtDocument = false;
    }
    /// <summary>
    /// Gate for most node properties: before the first Read, after the end, after an error or after
    /// Close they return empty values, null or false.
    /// </summary>
    internal bool IsInteractive()
    {
        return readState == System.Xml.ReadState.Interactive;
    }
    public override System.Xml.XmlNodeType NodeType
    {
        get
        {
            if (!IsInteractive())
            {
                return System.Xml.XmlNodeType.None;
            }
            return nodeType;
        }
    }
    public override string Name
    {
        get
        {
            if (!IsInteractive())
            {
                return string.Empty;
            }
            return cursor.GetName();
        }
    }
    /// <summary>
    /// Null outside the Interactive state, which makes CanStreamContents false and
    /// ReadContentsAsStream throw.
    /// </summary>
    public System.Xml.XmlNode GetCurrentNode()
    {
        if (IsInteractive() && cursor != null)
        {
            return cursor.GetNode();
        }
        return null;
    }
    public override string LocalName
    {
        get
        {
            if (!IsInteractive())
            {
                return string.Empty;
            }
            return cursor.GetLocalName();
        }
    }
    public override string NamespaceURI
    {
        get
        {
            if (!IsInteractive())
            {
                return string.Empty;
            }
            return cursor.GetNamespaceUri();
        }
    }
    public override string Prefix
    {
        get
        {
            if (!IsInteractive())
            {
                return string.Empty;
            }
            return cursor.GetPrefix();
        }
    }
    public override bool HasValue
    {
        get
        {
            if (!IsInteractive())
            {
                return false;
            }
            return cursor.HasValue();
        }
    }
    public override string Value
    {
        get
        {
            if (!IsInteractive())
            {
                return string.Empty;
            }
            return cursor.GetValue();
        }
    }
    /// <summary>
    /// Unlike the name and value properties, not gated on the Interactive state.
    /// </summary>
    public override int Depth
    {
        get
        {
            return depth;
        }
    }
    public override string BaseURI
    {
        get
        {
            return cursor.GetBaseUri();
        }
    }
    public override bool CanResolveEntity
    {
        get
        {
            return true;
        }
    }
    public override bool IsEmptyElement
    {
        get
        {
            if (!IsInteractive())
            {
                return false;
            }
            return cursor.IsEmptyElement();
        }
    }
    public override bool IsDefault
    {
        get
        {
            if (!IsInteractive())
            {
                return false;
            }
            return cursor.IsDefault();
        }
    }
    public override System.Xml.Schema.IXmlSchemaInfo SchemaInfo
    {
        get
        {
            if (!IsInteractive())
            {
                return null;
            }
            return cursor.GetSchemaInfo();
        }
    }
    /// <summary>
    /// EndElement events are reported while the cursor still sits on the element, so attributes are
    /// hidden there rather than repeated on the end tag.
    /// </summary>
    public override int AttributeCount
    {
        get
        {
            if (!IsInteractive() || nodeType == System.Xml.XmlNodeType.EndElement)
            {
                return 0;
            }
            return cursor.GetAttributeCount();
        }
    }
    public override string GetAttribute(string name)
    {
        if (!IsInteractive())
        {
            return null;
        }
        return cursor.GetAttribute(name);
    }
    /// <summary>
    /// A null namespace is treated as the empty namespace.
    /// </summary>
    public override string GetAttribute(string name, string namespaceUri)
    {
        if (!IsInteractive())
        {
            return null;
        }
        string ns = ((namespaceUri != null)
                        ? namespaceUri
                        : string.Empty);
        return cursor.GetAttribute(name, ns);
    }
    /// <summary>
    /// Unlike the name overloads, an index lookup outside the Interactive state throws rather than
    /// returning null.
    /// </summary>
    public override string GetAttribute(int index)
    {
        if (!IsInteractive())
        {
            throw new System.ArgumentOutOfRangeException("Atr");
        }
        return cursor.GetAttribute(index);
    }
    /// <summary>
    /// The position is saved first so that a failed lookup can be undone with RestorePosition. On
    /// success the attribute counts as one level deeper than its element, and a pending binary read
    /// is finished.
    /// </summary>
    public override bool MoveToAttribute(string name)
    {
        if (!IsInteractive())
        {
            return false;
        }
        cursor.SavePosition(ref depth, ref nodeType);
        if (cursor.MoveToAttribute(name))
        {
            depth++;
            nodeType= cursor.GetNodeType();
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            return true;
        }
        cursor.RestorePosition(ref depth);
        return false;
    }
    public override bool MoveToAttribute(string name, string namespaceUri)
    {
        if (!IsInteractive())
        {
            return false;
        }
        cursor.SavePosition(ref depth, ref nodeType);
        string ns = ((namespaceUri != null)
                        ? namespaceUri
                        : string.Empty);
        if (cursor.MoveToAttribute(name, ns))
        {
            depth++;
            nodeType=cursor.GetNodeType();
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            return true;
        }
        cursor.RestorePosition(ref depth);
        return false;
    }
    /// <summary>
    /// Throws ArgumentOutOfRangeException when there are no attributes. Any exception restores the
    /// saved position before being rethrown, and depth and nodeType change only after the move
    /// succeeded.
    /// </summary>
    public override void MoveToAttribute(int index)
    {
        if (!IsInteractive())
        {
            throw new System.ArgumentOutOfRangeException("Atr2");
        }
        cursor.SavePosition(ref depth, ref nodeType);
        try
        {
            if (AttributeCount > 0)
            {
                cursor.MoveToAttribute(index);
                if (isReadingBinary)
                {
                    EndBinaryRead();
                }
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("AVoR");
            }
        }
        catch
        {
            cursor.RestorePosition(ref depth);
            throw;
        }
        depth++;
        nodeType = cursor.GetNodeType();
    }
    /// <summary>
    /// Index 0 is used only when AttributeCount is positive; otherwise the position is restored and
    /// the reader stays where it was.
    /// </summary>
    public override bool MoveToFirstAttribute()
    {
        if (!IsInteractive())
        {
            return false;
        }
        cursor.SavePosition(ref depth, ref nodeType);
        if (AttributeCount > 0)
        {
            cursor.MoveToAttribute(0);
            depth++;
            nodeType = cursor.GetNodeType();
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            return true;
        }
        cursor.RestorePosition(ref depth);
        return false;
    }
    /// <summary>
    /// Depth goes by reference into the cursor's MoveToNextAttribute instead of being incremented
    /// here, because a sibling attribute sits at the same level as the current one.
    /// </summary>
    public override bool MoveToNextAttribute()
    {
        if (!IsInteractive() || nodeType == System.Xml.XmlNodeType.EndElement)
        {
            return false;
        }
        cursor.PrepareMove(depth);
        cursor.SaveAttributePosition(ref depth);
        if (cursor.MoveToNextAttribute(ref depth))
        {
            nodeType = cursor.GetNodeType();
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            return true;
        }
        cursor.RestorePosition(ref depth);
        return false;
    }
    /// <summary>
    /// On success depth drops by one, undoing the increment made when the attribute was entered.
    /// </summary>
    public override bool MoveToElement()
    {
        if (!IsInteractive())
        {
            return false;
        }
        cursor.PrepareMove(depth);
        cursor.SaveAttributePosition(ref depth);
        if (cursor.MoveToElement())
        {
            depth--;
            nodeType = cursor.GetNodeType();
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            return true;
        }
        cursor.RestorePosition(ref depth);
        return false;
    }
    public override bool Read()
    {
        return ReadInternal(false);
    }
    /// <summary>
    /// The first call reports the start node at depth 0. For a Document or DocumentFragment it
    /// first moves to the first child, so the document node itself is never reported; if that move
    /// fails the state becomes Error. Later calls finish any binary read and advance with ReadNext.
    /// A failure while Initial or Interactive becomes Error, while reaching the end leaves
    /// EndOfFile with nodeType None.
    /// </summary>
    private bool ReadInternal(bool skipChildren)
    {
        if (!isEndOfFile)
        {
            if (readState == System.Xml.ReadState.Initial)
            {
                if (cursor.GetNodeType() == System.Xml.XmlNodeType.Document || cursor.GetNodeType() == System.Xml.XmlNodeType.DocumentFragment)
                {
                    startsAtDocument = true;
                    if (!ReadNext(skipChildren))
                    {
                        readState = System.Xml.ReadState.Error;
                        return false;
                    }
                }
                SyncCursor();
                readState = System.Xml.ReadState.Interactive;
                nodeType = cursor.GetNodeType();
                // ReadNext raised depth when it entered the document's first child; resetting to 0
                // makes that child the top level.
                depth = 0;
                return true;
            }
            if (isReadingBinary)
            {
                EndBinaryRead();
            }
            if (!cursor.IsFinished())
            {
                bool result = false;
                SyncCursor();
                result = ReadNext(skipChildren);
                if (!result)
                {
                    if (readState == System.Xml.ReadState.Initial || readState == System.Xml.ReadState.Interactive)
                    {
                        readState = System.Xml.ReadState.Error;
                    }
                    if (readState == System.Xml.ReadState.EndOfFile)
                    {
                        nodeType = System.Xml.XmlNodeType.None;
                    }
                    return false;
                }
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Reads stop at once in the EndOfFile, Error or Closed state.
    /// </summary>
    private bool ReadNext(bool skipChildren)
    {
        if (readState != System.Xml.ReadState.Interactive && readState != System.Xml.ReadState.Initial)
        {
            nodeType = System.Xml.XmlNodeType.None;
            return false;
        }
        bool readChildren = !skipChildren;
        System.Xml.XmlNodeType currentType = cursor.GetNodeType();
        // Descends only when children are wanted, the last event was not an end event, and the
        // node is an element, an entity reference marked for resolution, or the start document on
        // the first read.
        if ((readChildren && nodeType != System.Xml.XmlNodeType.EndElement && nodeType != System.Xml.XmlNodeType.EndEntity && (currentType == System.Xml.XmlNodeType.Element || (currentType == System.Xml.XmlNodeType.EntityReference && resolveEntity) || ((cursor.GetNodeType() == System.Xml.XmlNodeType.Document || cursor.GetNodeType() == System.Xml.XmlNodeType.DocumentFragment) && readState == System.Xml.ReadState.Initial))))
        {
            if (cursor.MoveToFirstChild())
            {
                nodeType = cursor.GetNodeType();
                depth++;
                if (resolveEntity)
                {
                    resolveEntity = false;
                }
                return true;
            }
            // A non-empty element without children gets an EndElement at the same cursor position,
            // so a start tag is always paired with an end.
            if (cursor.GetNodeType() == System.Xml.XmlNodeType.Element && !cursor.IsEmptyElement())
            {
                nodeType = System.Xml.XmlNodeType.EndElement;
                return true;
            }
            return ReadNextSibling(skipChildren);
        }
        // Reached when the condition above fails, for example on Skip; a pending ResolveEntity
        // still forces descent into the entity reference.
        if (cursor.GetNodeType() == System.Xml.XmlNodeType.EntityReference && resolveEntity)
        {
            cursor.MoveToFirstChild();
            nodeType = cursor.GetNodeType();
            depth++;
            resolveEntity = false;
            return true;
        }
        return ReadNextSibling(skipChildren);
    }
    /// <summary>
    /// Terminal state: ReadInternal checks isEndOfFile before anything else.
    /// </summary>
    private void SetEndOfFile()
    {
        isEndOfFile = true;
        readState = System.Xml.ReadState.EndOfFile;
        nodeType = System.Xml.XmlNodeType.None;
    }
    /// <summary>
    /// While children are still being read, emits a closing EndElement for a non-empty element
    /// whose end has not been reported yet; otherwise marks the end of the document and returns
    /// false.
    /// </summary>
    private bool FinishRead(bool skipChildren)
    {
        if (!skipChildren && nodeType != System.Xml.XmlNodeType.EndElement && cursor.GetNodeType() == System.Xml.XmlNodeType.Element && !cursor.IsEmptyElement())
        {
            nodeType = System.Xml.XmlNodeType.EndElement;
            return true;
        }
        SetEndOfFile();
        return false;
    }
    /// <summary>
    /// Example with start node &lt;a&gt;&lt;b/&gt;&lt;/a&gt;, where the cursor reports b as empty:
    /// Read gives a at depth 0, then b at depth 1. The next Read cannot descend into the empty b
    /// and finds no sibling, so it climbs to a, sets depth 0 and reports EndElement. The Read after
    /// that reaches FinishRead, which ends the document.
    /// </summary>
    private bool ReadNextSibling(bool skipChildren)
    {
        if (readState == System.Xml.ReadState.Error)
        {
            return false;
        }
        // From a start element at depth 0 the start node's siblings are never visited.
        if (startsAtDocument || depth != 0)
        {
            if (cursor.MoveToNextSibling())
            {
                nodeType = cursor.GetNodeType();
                return true;
            }
            if (depth != 0)
            {
                if (cursor.MoveToParent())
                {
                    if (cursor.GetNodeType() == System.Xml.XmlNodeType.Element)
                    {
                        depth--;
                        nodeType = System.Xml.XmlNodeType.EndElement;
                        return true;
                    }
                    if (cursor.GetNodeType() == System.Xml.XmlNodeType.EntityReference)
                    {
                        depth--;
                        nodeType = System.Xml.XmlNodeType.EndEntity;
                        return true;
                    }
                    // A parent that is neither an element nor an entity reference produces no end
                    // event and leaves depth unchanged.
                    return true;
                }
                return false;
            }
        }
        return FinishRead(skipChildren);
    }
    /// <summary>
    /// Hands the reader's depth and node type to the cursor before each advance.
    /// </summary>
    private void SyncCursor()
    {
        cursor.SavePosition(ref depth, ref nodeType);
    }
    /// <summary>
    /// After Close this is false even if the end had been reached, because Close changes only
    /// readState.
    /// </summary>
    public override bool EOF
    {
        get
        {
            if (readState == System.Xml.ReadState.Closed)
            {
                return false;
            }
            return isEndOfFile;
        }
    }
    /// <summary>
    /// Changes only the state; later Reads return false and node properties report defaults.
    /// </summary>
    public override void Close()
    {
        readState = System.Xml.ReadState.Closed;
    }
    public override System.Xml.ReadState ReadState
    {
        get
        {
            return readState;
        }
    }
    /// <summary>
    /// Same path as Read but with skipChildren set, so ReadNext moves on to the next sibling or the
    /// parent's end instead of descending.
    /// </summary>
    public override void Skip()
    {
        ReadInternal(true);
    }
    /// <summary>
    /// When resolution was requested on an entity reference, first steps into its content so that
    /// the base ReadString starts there; if that step fails, InvalidOperationException is thrown.
    /// </summary>
    public override string ReadString()
    {
        if (NodeType == System.Xml.XmlNodeType.EntityReference && resolveEntity)
        {
            if (!Read())
            {
                throw new System.InvalidOperationException(MessageFormatter.GetMessage("UERR"));
            }
        }
        return base.ReadString();
    }
    public override bool HasAttributes
    {
        get
        {
            return AttributeCount > 0;
        }
    }
    public override System.Xml.XmlNameTable NameTable
    {
        get
        {
            return cursor.GetNameTable();
        }
    }
    /// <summary>
    /// Null outside the Interactive state.
    /// </summary>
    public override string LookupNamespace(string prefix)
    {
        if (!IsInteractive())
        {
            return null;
        }
        return cursor.LookupNamespace(prefix);
    }
    /// <summary>
    /// Only records the request; the descent happens on the next read, in ReadNext.
    /// </summary>
    public override void ResolveEntity()
    {
        if (!IsInteractive() || nodeType != System.Xml.XmlNodeType.EntityReference)
        {
            throw new System.InvalidOperationException(MessageFormatter.GetMessage("CREF"));
        }
        resolveEntity = true;
    }
    /// <summary>
    /// The cursor receives depth, the resolve flag and the node type by reference. On success the
    /// binary flag is dropped without finishing the decoder.
    /// </summary>
    public override bool ReadAttributeValue()
    {
        if (!IsInteractive())
        {
            return false;
        }
        if (cursor.ReadAttributeValue(ref depth, ref resolveEntity, ref nodeType))
        {
            isReadingBinary = false;
            return true;
        }
        return false;
    }
    public override bool CanReadBinaryContent
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// True only when the current node is an XopContentsNode whose contents are held as a byte
    /// array or a stream.
    /// </summary>
    public bool CanStreamContents
    {
        get
        {
            Microsoft.Web.Services3.Mime.XopContentsNode contentsNode = default(Microsoft.Web.Services3.Mime.XopContentsNode);
            Microsoft.Web.Services3.Mime.XopContentsNode xopContentsNode =
                GetCurrentNode() as Microsoft.Web.Services3.Mime.XopContentsNode;
            if (xopContentsNode != null)
            {
                contentsNode = xopContentsNode;
                if (contentsNode.GetContents().GetState() == XopContent.ContentState.ByteArray)
                {
                    return true;
                }
                return contentsNode.GetContents().GetState() == XopContent.ContentState.Stream;
            }
            return false;
        }
    }
    /// <summary>
    /// Does not check CanStreamContents. Any other current node, or none before the first Read,
    /// throws XopDocumentException.
    /// </summary>
    public System.IO.Stream ReadContentsAsStream()
    {
        Microsoft.Web.Services3.Mime.XopContentsNode contentsNode = default(Microsoft.Web.Services3.Mime.XopContentsNode);
        Microsoft.Web.Services3.Mime.XopContentsNode xopContentsNode =
            GetCurrentNode() as Microsoft.Web.Services3.Mime.XopContentsNode;
        if (xopContentsNode != null)
        {
            contentsNode = xopContentsNode;
            return contentsNode.BinaryStream;
        }
        throw new Microsoft.Web.Services3.Mime.XopDocumentException(MessageFormatter.GetMessage("NBCE"));
    }
    /// <summary>
    /// Returns 0 outside the Interactive state. A decoder is obtained from XopBinaryReader.Create,
    /// given the previous one, only when no binary read is pending, so consecutive calls continue
    /// the same content. The flag is off during decoding, because the decoder is given this reader
    /// and any move it makes would otherwise finish it, and finally sets it again even on an
    /// exception.
    /// </summary>
    public override int ReadContentAsBase64(byte[] buffer, int index, int count)
    {
        if (readState != System.Xml.ReadState.Interactive)
        {
            return 0;
        }
        if (!isReadingBinary)
        {
            base64Decoder = XopBinaryReader.Create(base64Decoder, this);
        }
        int bytesRead = 0;
        isReadingBinary = false;
        try
        {
            bytesRead = base64Decoder.ReadBase64Binary(buffer, index, count);
        }
        finally
        {
            isReadingBinary = true;
        }
        return bytesRead;
    }
    /// <summary>
    /// Same protocol as ReadContentAsBase64, reading element content through ReadElementBinary.
    /// </summary>
    public override int ReadElementContentAsBase64(byte[] buffer, int index, int count)
    {
        if (readState != System.Xml.ReadState.Interactive)
        {
            return 0;
        }
        if (!isReadingBinary)
        {
            base64Decoder = XopBinaryReader.Create(base64Decoder, this);
        }
        isReadingBinary = false;
        int bytesRead = 0;
        try
        {
            bytesRead = base64Decoder.ReadElementBinary(buffer, index, count);
        }
        finally
        {
            isReadingBinary = true;
        }
        return bytesRead;
    }
    /// <summary>
    /// isReadingBinary becomes true only after a decoder was created, so base64Decoder is set
    /// whenever this runs.
    /// </summary>
    private void EndBinaryRead()
    {
        isReadingBinary = false;
        base64Decoder.Finish();
    }
    System.Collections.Generic.IDictionary<string, string> System.Xml.IXmlNamespaceResolver.GetNamespacesInScope(System.Xml.XmlNamespaceScope scope)
    {
        return cursor.GetNamespacesInScope(scope);
    }
    string System.Xml.IXmlNamespaceResolver.LookupPrefix(string namespaceName)
    {
        return cursor.LookupPrefix(namespaceName);
    }
    /// <summary>
    /// Unlike the public LookupNamespace, which returns null outside the Interactive state, this
    /// falls back to the cursor's ResolveNamespace.
    /// </summary>
    string System.Xml.IXmlNamespaceResolver.LookupNamespace(string prefix)
    {
        if (!IsInteractive())
        {
            return cursor.ResolveNamespace(prefix);
        }
        return cursor.LookupNamespace(prefix);
    }
}
