/*
 * Reads and writes a KeyInfo clause that points to a security token in one of four forms:
 * embedded, key identifier, relative URI reference or absolute URI reference. The options field
 * records the form; constructors, property setters and LoadInnerXml set it, and GetInnerXml
 * switches on it to write the one matching child. Once a token is held, the KeyIdentifier,
 * Reference and ValueType getters take their values from it, and their setters throw. Attributes
 * and elements that are not recognized are kept and written back out. Resolve wraps this clause in
 * a KeyInfo and asks SecurityTokenManager for the matching token.
 */
using System;
using System.Xml;
using System.Text;
using System.Security.Cryptography.Xml;
using Microsoft.Web.Services3.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security {
    public class SecurityTokenReference : KeyInfoClause, IXmlElement {
        /// <summary>
        /// RelativeReference is only an alias with the same value as Reference, so a switch can use
        /// only one of the two names as a case label.
        /// </summary>
        public enum SerializationOptions {
            Unknown = 0,            // Element contains no data yet
            AbsoluteReference = 1,
            Embedded = 2,
            KeyIdentifier = 3,      // Contains a reference to a token using a KeyIdentifier
            Reference = 4,          // Contains a URI reference to a local token
            RelativeReference = Reference // For readability
        }

        /// <summary>
        /// Created on demand by AnyAttributes; while it is null there are no extra attributes to
        /// write, and LoadXmlAttributes sets it back to null.
        /// </summary>
        private Microsoft.Web.Services3.Xml.AttributeList           anyAttributes   = null;
        private ElementList             anyElements     = null;
        /// <summary>
        /// Decides which child GetInnerXml writes, what Equals compares, and whether
        /// AbsoluteReference and RelativeReference return a value.
        /// </summary>
        private SerializationOptions    options         = SerializationOptions.Unknown;
        private string                  id              = null;

        private Embedded                embedded        = null;
        private KeyIdentifier           keyIdentifier   = null;
        /// <summary>
        /// Starts as an empty string rather than null, so the Reference getter falls back to
        /// token.Id until a non-empty value is stored.
        /// </summary>
        private string                  reference       = string.Empty;
        private SecurityToken           token           = null;
        private string                  tokenType       = null;

        public SecurityTokenReference() {
            options = SerializationOptions.Unknown;
        }

        /// <summary>
        /// Only the Embedded form builds its child here; in the other forms the token supplies
        /// KeyIdentifier, Id (used as Reference) and TokenType when the XML is written.
        /// </summary>
        public SecurityTokenReference(SecurityToken token, SerializationOptions options) {
            if (token == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916136));
            }
            this.options = options;
            this.token   = token;

            if (this.options == SerializationOptions.Embedded) {
                embedded = new Embedded(this.token);
            }
        }

        /// <summary>
        /// Loading replaces all state; a wrong element name or namespace throws ArgumentException,
        /// and a failure reading a child throws SecurityFormatException.
        /// </summary>
        public SecurityTokenReference(XmlElement element) {
            LoadXml(element);
        }

        /// <summary>
        /// Both conversions hand the work to SecurityXmlHelper, so a plain assignment between
        /// KeyInfo and SecurityTokenReference runs that helper.
        /// </summary>
        public static implicit operator SecurityTokenReference(KeyInfo         obj) { return SecurityXmlHelper.GetSecurityTokenReference(obj);   }
        public static implicit operator KeyInfo(SecurityTokenReference str)        { return SecurityXmlHelper.CreateKeyInfo(str);  }

        public string AbsoluteReference {
            get { return (options == SerializationOptions.AbsoluteReference) ? reference : null; }
            // This setter does not check token. The Reference getter returns any non-empty stored
            // string before token.Id, so a value set here takes priority over a held token.
            set {
                reference = value;
                options   = SerializationOptions.AbsoluteReference;
            }
        }

        /// <summary>
        /// Reading this property creates the list, so GetXmlAttributes checks the field directly to
        /// avoid making an empty one.
        /// </summary>
        public Microsoft.Web.Services3.Xml.AttributeList AnyAttributes {
            get {
                if (anyAttributes == null) {
                    anyAttributes = new Microsoft.Web.Services3.Xml.AttributeList();
                }
                return anyAttributes;
            }
        }

        public ElementList AnyElements {
            get {
                if (anyElements == null) {
                    anyElements = new ElementList();
                }
                return anyElements;
            }
        }

        /// <summary>
        /// Assignment is allowed only while the field is null, so a second assignment throws even
        /// when the new value is null; LoadInnerXml clears the field, which allows assignment
        /// again.
        /// </summary>
        public Embedded Embedded {
            get { return embedded; }
            set {
                if (embedded != null) {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916187)));
                }
                options = SerializationOptions.Embedded;
                embedded = value;
            }
        }

        /// <summary>
        /// The hash is just the form number, so every reference of one form shares a hash; objects
        /// that Equals calls equal always have the same options, so they get the same hash.
        /// </summary>
        public override int  GetHashCode() { return (int)options; }
        /// <summary>
        /// Requires the exact same runtime type and the same form, then compares only the data for
        /// that form plus the extra elements; Id, extra attributes and token type are not compared.
        /// For example, a relative and an absolute reference to the same URI are unequal because
        /// their options differ.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null || obj.GetType() != GetType()) {
                return false;
            }

            SecurityTokenReference other = obj as SecurityTokenReference;
            if (options != other.options) {
                return false;
            }

            switch (options) {
                case SerializationOptions.Unknown:
                    break;
                case SerializationOptions.Embedded:
                    // Both null counts as equal, a non-null value on this side is compared with
                    // Embedded.Equals, and null here against non-null there is unequal.
                    if (embedded != null && !embedded.Equals(other.embedded)) {
                        return false;
                    }
                    if (embedded == null && other.embedded != null) {
                        return false;
                    }
                    break;

                case SerializationOptions.KeyIdentifier:
                    // Uses the property, so identifiers that come from held tokens are compared,
                    // not the stored keyIdentifier fields.
                    if (KeyIdentifier != null && !KeyIdentifier.Equals(other.KeyIdentifier)) {
                        return false;
                    }
                    if (KeyIdentifier == null && other.KeyIdentifier != null) {
                        return false;
                    }
                    break;
                case SerializationOptions.Reference:
                case SerializationOptions.AbsoluteReference:
                    // The string == operator compares values, and the Reference property falls
                    // back to token.Id on each side.
                    if (other.Reference != Reference) {
                        return false;
                    }
                    break;
            }
            // Goes through the AnyElements property on both objects, so comparing creates empty
            // lists where none existed; the result depends on ElementList.Equals.
            if (!other.AnyElements.Equals(AnyElements)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The element belongs to a new XmlDocument, so a caller who adds it to another document
        /// must import it first.
        /// </summary>
        public override System.Xml.XmlElement GetXml() { return GetXml(new XmlDocument()); }

        public virtual XmlElement GetXml(XmlDocument document) {
            if (document == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916173));
            }
            // Uses the same local name and namespace that LoadXml requires, so the output can be
            // loaded again.
            XmlElement el = document.CreateElement(StringDecryptor.GetString(-1958891802), StringDecryptor.GetString(-1958894098), StringDecryptor.GetString(-1958888609));
            GetXmlAttributes(el);
            GetInnerXml(el);
            return el;
        }

        protected void GetXmlAttributes(XmlElement element) {
            if (element == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916164));
            }
            // Checks the field, not the Id property, so an id is written only if Id was set or
            // read, because a read creates one.
            if (id != null) {
                XmlAttribute attr = element.OwnerDocument.CreateAttribute(StringDecryptor.GetString(-1958893938), StringDecryptor.GetString(-1958891840), StringDecryptor.GetString(-1958891829));
                attr.Value = id;
                element.Attributes.Append(attr);
            }
            if (anyAttributes != null) {
                for (int scan = 0; scan < anyAttributes.Count; scan++) {
                    // Stored attributes may belong to the document they were loaded from, so each
                    // one is imported into the target document before it is appended.
                    element.Attributes.Append( element.OwnerDocument.ImportNode( anyAttributes[scan], true ) as XmlAttribute );
                }
            }
        }

        /// <summary>
        /// Appends the child nodes of the SecurityTokenReference element
        /// to the given parent element.
        /// </summary>
        protected virtual void GetInnerXml(XmlElement parent) {
            if (parent == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916215));
            }

            // The Unknown form writes no form-specific child; only the kept extra elements follow.
            switch (options) {
                case SerializationOptions.Embedded: {
                    if (embedded != null) {
                        parent.AppendChild(embedded.GetXml(parent.OwnerDocument));
                    }
                    break;
                }
                case SerializationOptions.KeyIdentifier: {
                    // A held token's identifier wins over the stored one, the same order the
                    // KeyIdentifier getter uses.
                    KeyIdentifier kid = (token != null) ? token.KeyIdentifier : keyIdentifier;
                    if (kid != null) {
                        parent.AppendChild(kid.GetXml(parent.OwnerDocument));
                    }
                    break;
                }
                case SerializationOptions.Reference:
                case SerializationOptions.AbsoluteReference: {
                    XmlElement el = parent.OwnerDocument.CreateElement(
                        StringDecryptor.GetString(-1958891802), StringDecryptor.GetString(-1958916206), StringDecryptor.GetString(-1958888609));

                    if (token != null) {
                        // If the token's type is one of two specific values, writing the XML
                        // changes the form to AbsoluteReference for good; after that
                        // RelativeReference returns null and Equals compares against the new form.
                        if (token.TokenType == StringDecryptor.GetString(-1958916254) || token.TokenType == StringDecryptor.GetString(-1958916264)) {
                            options = SerializationOptions.AbsoluteReference;
                        }
                    }
                    // With no reference, the child element is still added but has no URI
                    // attribute.
                    if (Reference != null && Reference.Length > 0) {
                        if (options == SerializationOptions.AbsoluteReference) {
                            el.SetAttribute(StringDecryptor.GetString(-1958889022), Reference);
                        }
                        else {
                            // The relative form adds a prefix; LoadInnerXml looks for the same
                            // prefix and removes the first character of the value.
                            el.SetAttribute(StringDecryptor.GetString(-1958889022), StringDecryptor.GetString(-1958871077) + Reference);
                        }
                    }
                    // ValueType gives the held token's type if there is one, otherwise the type
                    // read from XML or set by a caller.
                    if (ValueType != null) {
                        el.SetAttribute(StringDecryptor.GetString(-1958893928), ValueType.ToString());
                    }
                    parent.AppendChild(el);
                    break;
                }
            }
            // Extra elements are always added after the form child, whatever the form.
            if (anyElements != null) {
                for (int scan = 0; scan < anyElements.Count; scan++) {
                    parent.AppendChild( parent.OwnerDocument.ImportNode( anyElements[scan], true));
                }
            }
        }

        public string Id {
            get {
                if (id == null || id.Length == 0) {
                    // The first read of an unset or empty id makes prefix plus a new GUID and
                    // stores it, so later reads and GetXml use the same value.
                    id = StringDecryptor.GetString(-1958916343) + System.Guid.NewGuid().ToString();
                }
                return id;
            }
            set { id = value; }
        }

        public override void LoadXml(XmlElement element) {
            if (element == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916334));
            }
            if (element.LocalName != StringDecryptor.GetString(-1958894098) || 
                element.NamespaceURI != StringDecryptor.GetString(-1958888609)) {

                // The message gives the expected local name and the actual local name and
                // namespace.
                throw new ArgumentException(
                    MessageFormatter.Format(StringDecryptor.GetString(-1958881981),
                        StringDecryptor.GetString(-1958894098),
                        element.LocalName, element.NamespaceURI));
            }
            // Attributes are read before children, and each step resets only its own part of the
            // state.
            LoadXmlAttributes(element);
            LoadInnerXml(element);
        }

        protected void LoadXmlAttributes(XmlElement element) {
            if (element == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916321));
            }
            // Cleared first so that loading again replaces the earlier attributes instead of
            // adding to them.
            anyAttributes = null;
            id = null;

            for (int scan = 0; scan < element.Attributes.Count; scan++) {
                XmlAttribute attr = element.Attributes[scan];
                // Only one local name in one namespace becomes the id. The same local name in
                // another namespace, and every other attribute, is kept unchanged for writing
                // back.
                if (attr.LocalName == StringDecryptor.GetString(-1958891840)) {
                    if (attr.NamespaceURI == StringDecryptor.GetString(-1958891829)) {

                        this.id = attr.Value;
                    }
                    else {
                        AnyAttributes.Add(attr);
                    }
                }
                else {
                    AnyAttributes.Add(attr);
                }
            }
        }

        protected virtual void LoadInnerXml(XmlElement parent) {
            if (parent == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958916376));
            }
            // Reset state
            anyElements     = null;
            embedded        = null;
            keyIdentifier   = null;
            options         = SerializationOptions.Unknown;
            reference       = string.Empty;
            // The token is cleared too, so after loading the getters use the parsed values until
            // Resolve or an embedded token sets one.
            token           = null;
            tokenType       = null;

            try {
                // Children are read in order; if several recognized children appear, the last one
                // sets options, while fields parsed from earlier children stay set. For example, a
                // reference followed by a key identifier gives the KeyIdentifier form with the
                // reference string still stored.
                for (int scan = 0; scan < parent.ChildNodes.Count; scan++) {

                    XmlElement child = parent.ChildNodes[scan] as XmlElement;
                    if (child == null) {
                        continue; //look for white spaces, comments.
                    }
                    // Only children in the reference namespace are read; all other elements go to
                    // AnyElements.
                    if (child.NamespaceURI == StringDecryptor.GetString(-1958888609)) {

                        string localName = child.LocalName;
                        if (localName == StringDecryptor.GetString(-1958916206)) {
                            // XmlElement.GetAttribute returns an empty string, not null, when the
                            // attribute is missing.
                            reference = child.GetAttribute(StringDecryptor.GetString(-1958889022));

                            if (reference.StartsWith(StringDecryptor.GetString(-1958871077), StringComparison.Ordinal)) {
                                options = SerializationOptions.Reference;
                                // Substring(1) removes only the first character of the value.
                                reference = reference.Substring(1);
                            } else {
                                options = SerializationOptions.AbsoluteReference;
                            }
                            string ttype = child.GetAttribute(StringDecryptor.GetString(-1958893928));

                            // An empty or missing type attribute leaves tokenType null, so no type
                            // attribute is written unless a token supplies one.
                            if (ttype != null && ttype.Length > 0) {
                                tokenType = ttype;
                            }
                        }
                        else if (localName == StringDecryptor.GetString(-1958893894)) {
                            keyIdentifier   = new KeyIdentifier(child);
                            options         = SerializationOptions.KeyIdentifier;
                        }
                        else if (localName == StringDecryptor.GetString(-1958891789)) {
                            embedded        = new Embedded(child);
                            // When the embedded content gives a token, Token, KeyIdentifier,
                            // Reference and ValueType then come from that token.
                            if (embedded.Token != null) {
                                token       = embedded.Token;
                            }
                            options         = SerializationOptions.Embedded;
                        }
                        else {
                            AnyElements.Add(child);
                        }
                    }
                    else {
                        AnyElements.Add(child);
                    }
                }
            }
            catch (Exception e) {
                // Any exception in the loop, including ones from the KeyIdentifier and Embedded
                // constructors, is wrapped with the original as the inner exception; fields set
                // before the failure keep their values.
                throw new SecurityFormatException(MessageFormatter.Format(StringDecryptor.GetString(-1958916363)), e);
            }
        }

        public KeyIdentifier KeyIdentifier {
            get { return (token != null) ? token.KeyIdentifier : keyIdentifier; }
            set {
                // Changing the identifier while a token is held would have no effect, because both
                // the getter and GetInnerXml read the token's identifier first.
                if (token != null) {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916416)));
                }
                keyIdentifier   = value;
                options         = SerializationOptions.KeyIdentifier;
            }
        }

        public string Reference {
            get {
                // Order: a non-empty stored string, then the held token's Id, then null.
                if (reference != null && reference.Length > 0) {
                    return reference;
                }
                return (token != null) ? token.Id : null;
            }
            set {
                if (token != null) {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916402)));
                }
                reference = value;
                options   = SerializationOptions.Reference;
            }
        }

        public string RelativeReference {
            // Returns null in every form except Reference, even when a reference string is stored.
            get { return (options == SerializationOptions.Reference) ? Reference : null; }
            set {
                // Writes the same field and form as the Reference setter, with the same token
                // check.
                if (token != null) {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916388)));
                }
                reference = value;
                options   = SerializationOptions.Reference;
            }
        }

        public SecurityToken Resolve() {
            return Resolve(null);
        }

        public SecurityToken Resolve(SoapContext context) {
            KeyInfo keyInfo = new KeyInfo();
            // The KeyInfo holds only this clause, so the manager resolves this reference alone.
            keyInfo.AddClause(this);

            if (context != null) {
                // The token field is replaced by the result, even when it is null, so a failed
                // lookup clears a token held before.
                token = SecurityTokenManager.GetTokenFromKeyInfo(keyInfo, context);
            }
            else {
                token = SecurityTokenManager.GetTokenFromKeyInfo(keyInfo);
            }
            // Checked only when the XML named a type. On a mismatch the token field has already
            // been replaced, and the method throws.
            if (token != null && tokenType != null && tokenType.Length > 0 && token.TokenType != tokenType) {
                throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916438)));
            }
            return token;
        }

        public Microsoft.Web.Services3.Security.Tokens.SecurityToken Token {
            // Null until a token is given to the constructor, loaded from embedded content or
            // found by Resolve.
            get { return token; }
        }

        public string ValueType {
            get { return (token != null) ? token.TokenType : tokenType; }
            set {
                // Once a token is held, the getter ignores tokenType, so a value set here would
                // not be used; the setter throws instead.
                if (token != null) {
                    throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958916423)));
                }
                tokenType = value;
            }
        }
    }
}
