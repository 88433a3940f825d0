/// <summary>
/// Compares XML elements and attributes by structure, finds elements by id attribute and the SOAP
/// body, extracts element text, and resolves how derived-key tokens relate to their parents and
/// references. CompareElementsExcluding checks name, namespace, text, sorted attributes and then
/// child elements, using GetSortedAttributes and CompareAttributes, and recurses through
/// CompareElements. FindElementById builds a fresh id table through IndexElementsById on every
/// call. EscapingTextWriter buffers characters in a fixed array, escapes markup characters by
/// attribute mode, and hands UTF-8 bytes to a subclass through WriteEncodedBytes when the buffer
/// fills or Flush is called. XmlNodeArrayList exposes an ArrayList as an XmlNodeList and refuses
/// entries that are not XmlNode.
/// </summary>
internal sealed class SecurityXmlHelper {
    public static readonly char[] WhitespaceChars = new char[]{' ', '\t', '\n', '\r'};
    /// <summary>
    /// Orders XmlQualifiedName values by Name first and then by Namespace, and throws on any other
    /// argument type.
    /// </summary>
    public static readonly System.Collections.IComparer QualifiedNameSorter = new SecurityXmlHelper.QualifiedNameComparer();
    /// <summary>
    /// Orders XmlAttribute values by NamespaceURI first and then by LocalName; GetSortedAttributes
    /// uses it so both sides of an element comparison line up position by position.
    /// </summary>
    public static readonly System.Collections.IComparer AttributeNameSorter = new SecurityXmlHelper.AttributeComparer();
    /// <summary>
    /// Upper bound on path length accepted by IsLocalFixedDrivePath; longer paths return false
    /// without creating a DriveInfo.
    /// </summary>
    private static readonly int MaxPathLength = 260;
    /// <summary>
    /// Adds the parent chain before the token itself, so ancestors of a derived key come before it
    /// in the collection. Tokens already present are not added again. Example: derived D with
    /// parent P gives [P, D].
    /// </summary>
    public static void AddTokenWithParents(Microsoft.Web.Services3.Security.Tokens.SecurityToken token, Microsoft.Web.Services3.Security.Tokens.SecurityTokenCollection tokens) {
        if (token is Microsoft.Web.Services3.Security.Tokens.DerivedKeyToken) {
            AddTokenWithParents(((Microsoft.Web.Services3.Security.Tokens.DerivedKeyToken)token).Parent as Microsoft.Web.Services3.Security.Tokens.SecurityToken, tokens);
        }
        if (!tokens.Contains(token)) {
            tokens.Add(token);
        }
    }
    /// <summary>
    /// The reference check covers the same array and the case where both are null. Otherwise both
    /// must be non-null and of equal length, and the bytes are compared from the last index down to
    /// 0.
    /// </summary>
    public static bool BytesEqual(byte[] first, byte[] second) {
        if (first == second) {
            return true;
        }
        if (first != null && second != null && first.Length == second.Length) {
            for (int i = first.Length - 1; i > -1; i--) {
                if (first[i] != second[i]) {
                    return false;
                }
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when both refer to the same object, or when Name and Namespace are both equal as
    /// strings.
    /// </summary>
    public static bool QualifiedNamesEqual(System.Xml.XmlQualifiedName first, System.Xml.XmlQualifiedName second) {
        if (first == second) {
            return true;
        }
        if (first.Name == second.Name) {
            return first.Namespace == second.Namespace;
        }
        return false;
    }
    /// <summary>
    /// Null sorts before non-null. Two attributes are then ordered by local name, then namespace
    /// URI, then value text, with culture-sensitive string comparison.
    /// </summary>
    public static int CompareAttributes(System.Xml.XmlAttribute first, System.Xml.XmlAttribute second) {
        if ((object)first == (object)second) {
            return 0;
        }
        if (first != null && second == null) {
            return 1;
        }
        if (first == null && second != null) {
            return -1;
        }
        int result = first.LocalName.CompareTo(second.LocalName);
        if (result != 0) {
            return result;
        }
        result = first.NamespaceURI.CompareTo(second.NamespaceURI);
        if (result != 0) {
            return result;
        }
        result = first.InnerText.CompareTo(second.InnerText);
        if (result != 0) {
            return result;
        }
        return 0;
    }
    public static int CompareElements(System.Xml.XmlElement first, System.Xml.XmlElement second) {
        return CompareElementsExcluding(first, second, null);
    }
    /// <summary>
    /// Elements are ordered by local name, namespace and full inner text, then by attribute list,
    /// then by child list. Attributes named in excluded are left out only for these two elements,
    /// because children are compared through CompareElements with no exclusions.
    /// </summary>
    public static int CompareElementsExcluding(System.Xml.XmlElement first, System.Xml.XmlElement second, System.Xml.XmlQualifiedName[] excluded) {
        if ((object)first == (object)second) {
            return 0;
        }
        if (first != null && second == null) {
            return 1;
        }
        if (first == null && second != null) {
            return -1;
        }
        int result = first.LocalName.CompareTo(second.LocalName);
        if (result != 0) {
            return result;
        }
        result = first.NamespaceURI.CompareTo(second.NamespaceURI);
        if (result != 0) {
            return result;
        }
        result = first.InnerText.CompareTo(second.InnerText);
        if (result != 0) {
            return result;
        }
        // Both lists are sorted with the same comparer, so position i on each side holds the
        // attribute with the same sort rank.
        System.Collections.ArrayList firstAttributes = GetSortedAttributes(first.Attributes, excluded);
        System.Collections.ArrayList secondAttributes = GetSortedAttributes(second.Attributes, excluded);
        if (firstAttributes.Count > 0 || secondAttributes.Count > 0) {
            // A longer attribute list sorts after a shorter one, whatever the attribute contents.
            if (firstAttributes.Count > secondAttributes.Count) {
                return 1;
            }
            if (secondAttributes.Count > firstAttributes.Count) {
                return -1;
            }
            for (int i = 0; i < firstAttributes.Count; i++) {
                result = CompareAttributes(firstAttributes[i] as System.Xml.XmlAttribute, secondAttributes[i] as System.Xml.XmlAttribute);
                if (result != 0) {
                    return result;
                }
            }
        }
        // Child counts include text, comment and other nodes, not only elements.
        if (first.ChildNodes.Count > 0 || second.ChildNodes.Count > 0) {
            if (first.ChildNodes.Count > second.ChildNodes.Count) {
                return 1;
            }
            if (second.ChildNodes.Count > first.ChildNodes.Count) {
                return -1;
            }
            for (int i = 0; i < first.ChildNodes.Count; i++) {
                // A child that is not an element becomes null here. Two such nulls compare as 0,
                // and a null against an element sorts first.
                result = CompareElements(first.ChildNodes[i] as System.Xml.XmlElement, second.ChildNodes[i] as System.Xml.XmlElement);
                if (result != 0) {
                    return result;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// With a null namespace the lookup is by qualified name through the indexer; otherwise it uses
    /// local name plus namespace URI. Null is returned when nothing matches.
    /// </summary>
    public static System.Xml.XmlAttribute FindAttribute(System.Xml.XmlAttributeCollection attributes, string name, string namespaceUri) {
        System.Xml.XmlAttribute attribute = null;
        if (namespaceUri == null) {
            attribute = attributes[name];
        } else {
            attribute = attributes.GetNamedItem(name, namespaceUri) as System.Xml.XmlAttribute;
        }
        return attribute;
    }
    /// <summary>
    /// Returns the text before the first backslash, or null when there is no backslash or it is the
    /// first character. Example: "abc\def" gives "abc", and "\def" gives null.
    /// </summary>
    public static string GetPrefixBeforeBackslash(string value) {
        int index = value.IndexOf('\\');
        if (index > 0) {
            return value.Substring(0, index);
        }
        return null;
    }
    /// <summary>
    /// Returns everything after the first '@', or null when there is no '@' or it is at index 0.
    /// Example: "abc@xyz" gives "xyz".
    /// </summary>
    public static string GetTextAfterAt(string value) {
        int index = value.IndexOf('@');
        if (index > 0) {
            return value.Substring(index + 1, value.Length - index - 1);
        }
        return null;
    }
    /// <summary>
    /// Null document, null id or empty id returns null without indexing. Because the whole tree is
    /// indexed first, a duplicate id anywhere makes this throw, even when the requested id is
    /// unique.
    /// </summary>
    public static System.Xml.XmlElement FindElementById(System.Xml.XmlDocument document, string id) {
        if (document == null || id == null || id.Length == 0) {
            return null;
        }
        System.Collections.Hashtable index = new System.Collections.Hashtable();
        IndexElementsById(document.DocumentElement, index);
        return index[id] as System.Xml.XmlElement;
    }
    /// <summary>
    /// Uses the full exception text when the diagnostics configuration asks for detailed errors,
    /// and only the message otherwise.
    /// </summary>
    public static string GetExceptionMessage(System.Exception exception) {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        try {
            if (Microsoft.Web.Services3.Configuration.WebServicesConfiguration.DiagnosticsConfiguration.SendDetailedErrors) {
                builder.Append(exception.ToString());
            } else {
                builder.Append(exception.Message);
            }
        } catch (System.Exception) {
            if (System.Web.HttpContext.Current != null && !(System.Web.HttpContext.Current.IsCustomErrorEnabled)) {
                builder.Append(exception.ToString());
            } else {
                builder.Append(exception.Message);
            }
        }
        return builder.ToString();
    }
    /// <summary>
    /// Which attribute holds the id depends on the element's namespace. Three namespace cases read
    /// an unqualified attribute, and every other namespace reads a namespace-qualified attribute.
    /// </summary>
    internal static void IndexElementsById(System.Xml.XmlElement element, System.Collections.Hashtable index) {
        string id = string.Empty;
        string namespaceUri = element.NamespaceURI;
        if (namespaceUri == ResourceStrings.GetString(862034762) || namespaceUri == ResourceStrings.GetString(862034483)) {
            id = element.GetAttribute(ResourceStrings.GetString(862056726));
        } else if (namespaceUri == ResourceStrings.GetString(862059349)) {
            id = element.GetAttribute(ResourceStrings.GetString(862059234));
        } else if (namespaceUri == ResourceStrings.GetString(862059145)) {
            id = element.GetAttribute(ResourceStrings.GetString(862059248));
        } else {
            id = element.GetAttribute(ResourceStrings.GetString(862056726), ResourceStrings.GetString(862056813));
        }
        // GetAttribute returns an empty string when the attribute is missing, so elements without
        // an id are skipped rather than stored under an empty key.
        if (id.Length != 0) {
            // A second element with the same id aborts indexing with an exception carrying the id.
            if (index.Contains(id)) {
                throw new System.Exception(MessageFormatter.Format(ResourceStrings.GetString(862059200), new object[] { id }));
            }
            index[id] = element;
        }
        // Recursion visits only element children, depth-first in document order.
        for (int i = 0; i < element.ChildNodes.Count; i++) {
            System.Xml.XmlElement child = element.ChildNodes[i] as System.Xml.XmlElement;
            if (child != null) {
                IndexElementsById(child, index);
            }
        }
    }
    /// <summary>
    /// Hashes at most the first 16 bytes, going from the highest of those indexes down to 0.
    /// Example: {1, 2} gives 2 first, then 2*65599+1 = 131199. Null returns 0.
    /// </summary>
    public static int ComputeByteHash(byte[] data) {
        if (data == null) {
            return 0;
        }
        int index = System.Math.Min(data.Length, 16);
        int hash = 0;
        while (--index > -1) {
            hash = hash * 65599 + data[index];
        }
        return hash;
    }
    public static string GetElementText(System.Xml.XmlElement element) {
        return GetTextContent(element, false);
    }
    /// <summary>
    /// Returns null for an element with no children. With exactly one child, only a Text or CDATA
    /// child gives its trimmed value; any other single child gives null, or throws if it is an
    /// element and rejectElements is set.
    /// </summary>
    public static string GetTextContent(System.Xml.XmlElement element, bool rejectElements) {
        string text = null;
        if (element.HasChildNodes) {
            if (element.ChildNodes.Count == 1) {
                if (element.ChildNodes[0].NodeType == System.Xml.XmlNodeType.Text || element.ChildNodes[0].NodeType == System.Xml.XmlNodeType.CDATA) {
                    text = element.ChildNodes[0].Value.Trim();
                } else if (rejectElements && (element.ChildNodes[0] is System.Xml.XmlElement)) {
                    throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862008474), new object[] { element.Name }));
                }
            } else {
                // With several children, Text and CDATA values are joined and the whole result is
                // trimmed once; comments and other node types are dropped. Example: "a", comment,
                // " b " gives "a b".
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                foreach (System.Xml.XmlNode child in element.ChildNodes) {
                    if (rejectElements && (child is System.Xml.XmlElement)) {
                        throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862008474), new object[] { element.Name }));
                    }
                    if (child.NodeType == System.Xml.XmlNodeType.Text || child.NodeType == System.Xml.XmlNodeType.CDATA) {
                        builder.Append(child.Value);
                    }
                }
                text = builder.ToString().Trim();
            }
        }
        return text;
    }
    /// <summary>
    /// Returns null unless the root is a SOAP envelope. Otherwise it returns the first direct child
    /// element that SoapHelper treats as the body, or null if there is none.
    /// </summary>
    public static System.Xml.XmlElement FindSoapBodyElement(System.Xml.XmlDocument document) {
        System.Xml.XmlNode child = default;
        System.Xml.XmlElement envelope = document.DocumentElement;
        if (Microsoft.Web.Services3.SoapHelper.IsEnvelopeElement(envelope)) {
            for (int i = 0; i < envelope.ChildNodes.Count; i++) {
                child = envelope.ChildNodes[i];
                if (child is System.Xml.XmlElement) {
                    System.Xml.XmlElement childElement = child as System.Xml.XmlElement;
                    if (Microsoft.Web.Services3.SoapHelper.IsBodyElement(childElement)) {
                        return childElement;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// True when some interface implemented by type is assignable from candidate. The check is
    /// against the interfaces of type, not against type itself.
    /// </summary>
    public static bool IsAssignableToAnyInterface(System.Type type, System.Type candidate) {
        System.Type[] interfaces = default;
        for (int i = 0; i < (interfaces = type.GetInterfaces()).Length; i++) {
            if (interfaces[i].IsAssignableFrom(candidate)) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// An attribute is excluded only when both its local name and its namespace URI match an entry;
    /// a null list excludes nothing.
    /// </summary>
    private static bool IsExcluded(System.Xml.XmlAttribute attribute, System.Xml.XmlQualifiedName[] excluded) {
        if (excluded == null) {
            return false;
        }
        for (int i = 0; i < excluded.Length; i++) {
            if (attribute.LocalName == excluded[i].Name && attribute.NamespaceURI == excluded[i].Namespace) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Attributes whose prefix or name equals the resource string are dropped, as are excluded
    /// ones. The rest are sorted namespace-first so that element comparison is independent of
    /// attribute order in the source.
    /// </summary>
    private static System.Collections.ArrayList GetSortedAttributes(System.Xml.XmlAttributeCollection attributes, System.Xml.XmlQualifiedName[] excluded) {
        System.Collections.ArrayList result = new System.Collections.ArrayList();
        for (int i = 0; i < attributes.Count; i++) {
            System.Xml.XmlAttribute attribute = attributes[i];
            if (attribute.Prefix != ResourceStrings.GetString(862040272)) {
                if (attribute.Name != ResourceStrings.GetString(862040272) && !IsExcluded(attribute, excluded)) {
                    result.Add(attribute);
                }
            }
        }
        result.Sort(AttributeNameSorter);
        return result;
    }
    /// <summary>
    /// Derived-key tokens are resolved to their Root, and any other token is returned unchanged.
    /// </summary>
    public static Microsoft.Web.Services3.Security.Tokens.SecurityToken GetRootToken(Microsoft.Web.Services3.Security.Tokens.SecurityToken token) {
        if (token is Microsoft.Web.Services3.Security.Tokens.DerivedKeyToken) {
            return ((Microsoft.Web.Services3.Security.Tokens.DerivedKeyToken)token).Root;
        }
        return token;
    }
    /// <summary>
    /// Returns the first KeyInfo clause that is a SecurityTokenReference, or null for a null
    /// KeyInfo or when no such clause exists.
    /// </summary>
    public static Microsoft.Web.Services3.Security.SecurityTokenReference GetSecurityTokenReference(System.Security.Cryptography.Xml.KeyInfo keyInfo) {
        if (keyInfo == null) {
            return null;
        }
        foreach (System.Security.Cryptography.Xml.KeyInfoClause clause in keyInfo) {
            Microsoft.Web.Services3.Security.SecurityTokenReference reference = clause as Microsoft.Web.Services3.Security.SecurityTokenReference;
            if (reference != null) {
                return reference;
            }
        }
        return null;
    }
    /// <summary>
    /// Looks up the configured transport by URI scheme and returns its SOAP binding URI, or an
    /// empty string when no transport is registered for that scheme.
    /// </summary>
    public static string GetTransportBindingUri(System.Uri uri) {
        Microsoft.Web.Services3.Messaging.ISoapTransport transport = Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.GetTransport(uri.Scheme);
        if (transport != null) {
            return transport.SoapBindingTransportUri;
        }
        return string.Empty;
    }
    /// <summary>
    /// Uses the token's attached reference when the token is already in the envelope's security
    /// token collection, and its unattached reference otherwise, including when the document is not
    /// a SoapEnvelope.
    /// </summary>
    public static Microsoft.Web.Services3.Security.SecurityTokenReference GetTokenReference(System.Xml.XmlDocument document, Microsoft.Web.Services3.Security.Tokens.SecurityToken token) {
        if (document is Microsoft.Web.Services3.SoapEnvelope) {
            Microsoft.Web.Services3.SoapEnvelope envelope = document as Microsoft.Web.Services3.SoapEnvelope;
            if (envelope.Context.Security.Tokens.Contains(token)) {
                return (Microsoft.Web.Services3.Security.SecurityTokenReference)token.AttachedReference;
            }
        }
        return (Microsoft.Web.Services3.Security.SecurityTokenReference)token.UnattachedReference;
    }
    /// <summary>
    /// A null reference yields an empty KeyInfo rather than null.
    /// </summary>
    public static System.Security.Cryptography.Xml.KeyInfo CreateKeyInfo(Microsoft.Web.Services3.Security.SecurityTokenReference reference) {
        System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
        if (reference != null) {
            keyInfo.AddClause(reference);
        }
        return keyInfo;
    }
    private sealed class AttributeComparer : System.Collections.IComparer {
        public int Compare(object x, object y) {
            System.Xml.XmlAttribute first = x as System.Xml.XmlAttribute;
            System.Xml.XmlAttribute second = y as System.Xml.XmlAttribute;
            if (first == null || second == null) {
                throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862008456)));
            }
            if (first.NamespaceURI == second.NamespaceURI) {
                return first.LocalName.CompareTo(second.LocalName);
            }
            return first.NamespaceURI.CompareTo(second.NamespaceURI);
        }
    }
    private sealed class QualifiedNameComparer : System.Collections.IComparer {
        public int Compare(object x, object y) {
            System.Xml.XmlQualifiedName first = x as System.Xml.XmlQualifiedName;
            System.Xml.XmlQualifiedName second = y as System.Xml.XmlQualifiedName;
            if (first == (System.Xml.XmlQualifiedName)null || second == (System.Xml.XmlQualifiedName)null) {
                throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862008502)));
            }
            if (first.Name == second.Name) {
                return first.Namespace.CompareTo(second.Namespace);
            }
            return first.Name.CompareTo(second.Name);
        }
    }
    /// <summary>
    /// Accepts only paths that end with the directory separator and that DriveInfo reports as a
    /// fixed drive. Paths DriveInfo rejects with ArgumentException return false instead of
    /// throwing.
    /// </summary>
    internal static bool IsLocalFixedDrivePath(string path) {
        if (path != null && path.Length <= MaxPathLength && path.EndsWith(System.Convert.ToString(System.IO.Path.DirectorySeparatorChar, System.Globalization.CultureInfo.InvariantCulture), System.StringComparison.Ordinal)) {
            try {
                System.IO.DriveInfo drive = new System.IO.DriveInfo(path);
                return drive.DriveType == System.IO.DriveType.Fixed;
            } catch (System.ArgumentException) {
                return false;
            }
        }
        return false;
    }
}
internal abstract partial class EscapingTextWriter {
    /// <summary>
    /// UTF-8 without a byte-order mark, so the flushed bytes start directly with content.
    /// </summary>
    private static readonly System.Text.UTF8Encoding Utf8NoBom = new System.Text.UTF8Encoding(false);
    private readonly System.Text.Encoder encoder;
    private readonly byte[] byteBuffer;
    private readonly char[] charBuffer;
    private int charCount;
    protected abstract void WriteEncodedBytes(byte[] buffer, int offset, int count, bool flush);
    /// <summary>
    /// The encoder is kept for the writer's lifetime so it can carry a split surrogate pair from
    /// one partial flush to the next. The byte buffer of 1012 is above 4 times 252 = 1008.
    /// </summary>
    protected EscapingTextWriter() {
        encoder = Utf8NoBom.GetEncoder();
        char[] chars = new char[252];
        byte[] bytes = new byte[1012];
        charBuffer = chars;
        byteBuffer = bytes;
    }
    /// <summary>
    /// When 252 characters are already buffered, they are encoded and passed on without a final
    /// flush before the new character is stored, so charCount stays in the range 0 to 252.
    /// </summary>
    public void WriteChar(char value) {
        int index = default;
        if (charCount >= 252) {
            FlushBuffer(false);
        }
        char[] buffer = charBuffer;
        EscapingTextWriter writer = this;
        int current = charCount;
        index = current;
        int next = current + 1;
        buffer[index] = value;
        writer.charCount = next;
    }
    /// <summary>
    /// Content mode writes a newline before the element and Default mode writes one after it; any
    /// other mode adds neither.
    /// </summary>
    public void WriteStartElement(string name, EscapeMode mode) {
        EscapeMode current = mode;
        if (current == EscapeMode.Content) {
            WriteChar('\n');
        }
        WriteRaw(ResourceStrings.GetString(862006696));
        WriteEscapedText(name);
        WriteRaw(ResourceStrings.GetString(862006717));
        if (mode == EscapeMode.Default) {
            WriteChar('\n');
        }
    }
    /// <summary>
    /// The name is written raw and the value escaped. The value and its leading space are skipped
    /// when it is null or empty.
    /// </summary>
    public void WriteAttribute(string name, string value, EscapeMode mode) {
        EscapeMode current = mode;
        if (current == EscapeMode.Content) {
            WriteChar('\n');
        }
        WriteRaw(ResourceStrings.GetString(862006707));
        WriteRaw(name);
        if (value != null) {
            if (value.Length > 0) {
                WriteChar(' ');
                WriteEscapedText(value);
            }
        }
        WriteRaw(ResourceStrings.GetString(862006666));
        if (mode == EscapeMode.Default) {
            WriteChar('\n');
        }
    }
    /// <summary>
    /// Walks the UTF-16 characters from start up to end, two bytes per step. Attribute mode escapes
    /// tab, newline, carriage return and double quote but leaves '&gt;' as is; the other modes
    /// escape '&gt;' instead.
    /// </summary>
    private unsafe void EscapeChars(char* start, char* end, EscapingTextWriter.AttributeMode mode) {
        bool afterCarriageReturn = false;
        for (char* current = start; (nuint)(nint)current < (nuint)(nint)end; current = (char*)((nint)current + 2)) {
            char value = *current;
            switch (value) {
            case '\t':
                if (mode == EscapingTextWriter.AttributeMode.Attribute) {
                    WriteRaw(ResourceStrings.GetString(862006727));
                } else {
                    WriteChar(*current);
                }
                break;
            case '\n':
                if (mode == EscapingTextWriter.AttributeMode.Attribute) {
                    WriteRaw(ResourceStrings.GetString(862006771));
                } else if (mode != EscapingTextWriter.AttributeMode.Attribute2 || !afterCarriageReturn) {
                    WriteChar(*current);
                }
                break;
            case '\r':
                if (mode == EscapingTextWriter.AttributeMode.Attribute2) {
                    WriteChar('\n');
                } else {
                    WriteRaw(ResourceStrings.GetString(862006783));
                }
                break;
            case '&':
                WriteRaw(ResourceStrings.GetString(862006657));
                break;
            case '<':
                WriteRaw(ResourceStrings.GetString(862006677));
                break;
            case '>':
                if (mode != EscapingTextWriter.AttributeMode.Attribute) {
                    WriteRaw(ResourceStrings.GetString(862006762));
                } else {
                    WriteChar(*current);
                }
                break;
            case '"':
                if (mode == EscapingTextWriter.AttributeMode.Attribute) {
                    WriteRaw(ResourceStrings.GetString(862006747));
                } else {
                    WriteChar(*current);
                }
                break;
            default:
                WriteChar(*current);
                break;
            }
            // Records whether this character was a carriage return, for the newline case on the
            // next step.
            afterCarriageReturn = (*current == '\r');
        }
    }
    public void Flush() {
        FlushBuffer(true);
    }
    protected virtual void OnFinished() {
    }
    /// <summary>
    /// Encodes the buffered characters and passes the bytes to WriteEncodedBytes with the same
    /// flush flag. With flush false the encoder may hold a trailing high surrogate for the next
    /// call, and Flush passes true to emit it. Nothing happens when the buffer is empty.
    /// </summary>
    private void FlushBuffer(bool flush) {
        if (charCount > 0) {
            int byteCount = encoder.GetBytes(charBuffer, 0, charCount, byteBuffer, 0, flush);
            WriteEncodedBytes(byteBuffer, 0, byteCount, flush);
            charCount = 0;
        }
    }
}
/// <summary>
/// Wraps an ArrayList as an XmlNodeList. Add, Insert and the indexer setter reject values that are
/// not XmlNode, while lookups and removals accept any object and pass it through to the list.
/// </summary>
internal sealed class XmlNodeArrayList : System.Xml.XmlNodeList, System.Collections.ICollection, System.Collections.IEnumerable, System.Collections.IList {
    private System.Collections.ArrayList nodes;
    public XmlNodeArrayList() {
        nodes = new System.Collections.ArrayList();
    }
    public override System.Xml.XmlNode Item(int index) {
        return (System.Xml.XmlNode)nodes[index];
    }
    public override System.Collections.IEnumerator GetEnumerator() {
        return nodes.GetEnumerator();
    }
    public override int Count {
        get {
            return nodes.Count;
        }
    }
    /// <summary>
    /// Returns the index where the node was stored, as ArrayList.Add does.
    /// </summary>
    public int Add(object value) {
        if (!(value is System.Xml.XmlNode)) {
            throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862006644)));
        }
        return nodes.Add(value);
    }
    public void Clear() {
        nodes.Clear();
    }
    public bool Contains(object value) {
        return nodes.Contains(value);
    }
    public int IndexOf(object value) {
        return nodes.IndexOf(value);
    }
    public void Insert(int index, object value) {
        if (!(value is System.Xml.XmlNode)) {
            throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862006598)));
        }
        nodes.Insert(index, value);
    }
    public void Remove(object value) {
        nodes.Remove(value);
    }
    public void RemoveAt(int index) {
        nodes.RemoveAt(index);
    }
    public bool IsFixedSize {
        get {
            return nodes.IsFixedSize;
        }
    }
    public bool IsReadOnly {
        get {
            return nodes.IsReadOnly;
        }
    }
    object System.Collections.IList.this[int index] {
        get {
            return nodes[index];
        }
        set {
            if (!(value is System.Xml.XmlNode)) {
                throw new System.ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862006616)));
            }
            nodes[index] = value;
        }
    }
    public void CopyTo(System.Array array, int index) {
        nodes.CopyTo(array, index);
    }
    public object SyncRoot {
        get {
            return nodes.SyncRoot;
        }
    }
    public bool IsSynchronized {
        get {
            return nodes.IsSynchronized;
        }
    }
}
