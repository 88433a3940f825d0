namespace Microsoft.Web.Services3.Addressing
{
  using System;
  using System.Xml;
  using Microsoft.Web.Services3;
  using Microsoft.Web.Services3.Xml;

  /// <summary>
  /// Represents the <see cref="MessageID"/> child element of the <see cref="MessageHeader"/> class.
  /// </summary>
  /// <remarks>
  /// <para>
  /// The <see cref="MessageID"/> element uniquely identifies the message.
  /// </para>
  /// <para>
  /// There are two forms of the <see cref="MessageID"/> element.  A plain MessageID element is typically used on requests to uniquely
  /// identify the message on the wire.  Reply messages use a special form of the MessageID element, <see cref="RelatesTo"/>, to identify
  /// the message they are a reply to.
  /// </para>
  /// <para>
  /// This element can have both attributes and element children.
  /// </para>
  /// </remarks>
  public partial class MessageID : OpenAttributeUriElement, IXmlElement, ICloneable
  {
    private XmlElement element;
    private bool mustUnderstand;

    /// <summary>
    /// Returns the URI of the provided <see cref="MessageID"/>.
    /// </summary>
    /// <param name="obj">A <see cref="MessageID"/> to retrieve the URI from.</param>
    /// <returns>The URI of the provided <see cref="MessageID"/>.</returns>
    public static explicit operator Uri(MessageID obj)
    {
      // A null MessageID converts to a null Uri instead of throwing.
      return obj == null ? null : obj.Value;
    }

    /// <summary>
    /// Converts the provide URI to a <see cref="MessageID"/>.
    /// </summary>
    /// <param name="obj">A URI.</param>
    /// <returns>
    /// A <see cref="MessageID"/> representing the URI.
    /// </returns>
    public static implicit operator MessageID(Uri obj)
    {
      return new MessageID(obj);
    }

    /// <summary>
    /// Indicates whether two <see cref="MessageID"/> objects have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="MessageID"/> object.</param>
    /// <param name="obj2">A <see cref="MessageID"/> object.</param>
    /// <returns>true if the objects have the same value; otherwise, false.</returns>
    public static bool operator ==(MessageID obj1, MessageID obj2)
    {
      // Object.Equals treats two nulls as equal and one null as unequal, and calls the instance
      // Equals only when both are set. Using == here would call this operator again and never
      // return.
      return Object.Equals(obj1, obj2);
    }

    /// <summary>
    /// Indicates whether two <see cref="MessageID"/> objects do not have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="MessageID"/> object.</param>
    /// <param name="obj2">A <see cref="MessageID"/> object.</param>
    /// <returns>false if the objects have the same value; otherwise, true.</returns>
    public static bool operator !=(MessageID obj1, MessageID obj2)
    {
      // Defined through == so the two operators can never disagree.
      return !(obj1 == obj2);
    }

    /// <summary>
    /// Gets or sets the encoded value of the 'mustUnderstand' attribute.
    /// </summary>
    /// <value>The encoded 'mustUnderstand' attribute value of the <see cref="MessageID"/> element.</value>
    public string EncodedMustUnderstand
    {
      // Reads and writes the same flag as MustUnderstand, through SoapHelper's string encoding.
      get { return SoapHelper.GetEncodedStringFromBoolean(this.mustUnderstand); }
      set { this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(value); }
    }

    /// <summary>
    /// Returns a copy of the <see cref="MessageID"/>.
    /// </summary>
    /// <returns>An object that is a copy of this instance.</returns>
    /// <see cref="ICloneable"/>
    public object Clone()
    {
      // The copy takes the value, the mustUnderstand flag and the attributes. It is not loaded
      // from XML, so its TargetElement is null.
      MessageID mid = new MessageID(this.Value);
      mid.MustUnderstand = this.mustUnderstand;

      foreach (XmlAttribute attr in this.AnyAttributes)
      {
        // Each attribute is deep-cloned, so changing an attribute on the copy leaves this instance
        // unchanged.
        mid.AnyAttributes.Add((XmlAttribute) attr.CloneNode(true));
      }

      return mid;
    }

    /// <summary>
    /// Determines whether the specified Object is equal to the current Object.
    /// </summary>
    /// <param name="obj">The Object to compare with the current Object.</param>
    /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_Equals"/>
    public override bool Equals(object obj)
    {
      // Equality requires the exact same runtime type, so a derived instance never equals a base
      // instance with the same URI.
      if (obj == null)
      {
        return false;
      }

      // early out - if the runtime types do not match
      if (!this.GetType().Equals(obj.GetType()))
      {
        return false;
      }

      // The type check above guarantees this cast is not null.
      MessageID that = obj as MessageID;

      // The mustUnderstand flag plays no part in equality. Two IDs that differ only in that flag
      // are equal.
      if (!this.Value.Equals(that.Value))
      {
        return false;
      }

      // When both sides have no attributes they count as equal without calling the collection's
      // Equals.
      if (this.AnyAttributes.Count > 0 || that.AnyAttributes.Count > 0)
      {
        // This equals will call child element's equals
        if (!this.AnyAttributes.Equals(that.AnyAttributes))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Serves as a hash function for a particular type. GetHashCode is suitable for use in hashing algorithms and data structures like a hash table.
    /// </summary>
    /// <returns>A hash code for the current <see cref="MessageID"/>.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_GetHashCode"/>
    public override int GetHashCode()
    {
      // The hash uses only Value. This stays consistent with Equals, because equal instances
      // always share Value.
      int code = this.Value.GetHashCode();

      return code;
    }

    /// <summary>
    /// Returns the XML representation of this element.
    /// </summary>
    /// <param name="document">The <see cref="XmlDocument"></see> used to create the element.</param>
    /// <returns>The <see cref="XmlElement"></see> representing this element.</returns>
    /// <seealso cref="IXmlElement"/>
    public override XmlElement GetXml(XmlDocument document)
    {
      if (document == null)
      {
        throw new ArgumentNullException("document");
      }

      XmlElement e = document.CreateElement(WSAddressing.Elements.PrefixWsa, WSAddressing.Elements.MessageID, WSAddressing.NamespaceIdentifier);
      // The attribute is written only when true. Reloading the output then leaves the flag at its
      // default of false.
      if (this.mustUnderstand)
      {
        SoapHelper.SetMustUnderstand(document, e, this.mustUnderstand);
      }

      this.GetXmlAttributes(document, e);
      this.GetXmlElements(document, e);

      return e;
    }

    /// <summary>
    /// Loads the data into the object from the xml element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"></see> representing this element.</param>
    /// <seealso cref="IXmlElement"/>
    public override void LoadXml(XmlElement element)
    {
      if (element == null)
      {
        throw new ArgumentNullException("element");
      }

      // Both local name and namespace must match. A MessageID element in another namespace is
      // rejected.
      if (element.LocalName != WSAddressing.Elements.MessageID || element.NamespaceURI != WSAddressing.NamespaceIdentifier)
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.XmlElementMismatchException, WSAddressing.Elements.MessageID, element.LocalName, element.NamespaceURI));
      }

      // The mustUnderstand attribute is moved into the flag instead of AnyAttributes. Otherwise
      // GetXml would emit it twice, once from the flag and once from the attribute list.
      foreach (XmlAttribute attr in element.Attributes)
      {
        if (SoapHelper.IsMustUnderstandAttribute(attr))
        {
          this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(attr.Value);
        }
        else
        {
          // The attribute is added without cloning.
          this.AnyAttributes.Add(attr);
        }
      }

      this.LoadXmlElements(element);
      // Kept so TargetElement can return the source element. It stays null for instances built in
      // code.
      this.element = element;
    }

    /// <summary>
    /// Gets or sets the 'mustUnderstand' attribute.
    /// </summary>
    /// <value>The 'mustUnderstand' attribute of the <see cref="MessageID"/> element.</value>
    public bool MustUnderstand
    {
      get { return this.mustUnderstand; }
      set { this.mustUnderstand = value; }
    }

    /// <summary>
    /// Gets the element associated with this object if this object was loaded with <see cref="MessageID.LoadXml"/>.
    /// </summary>
    /// <value>The <see cref="XmlElement"></see> loaded, or null if this object was not loaded from XML.</value>
    /// <seealso cref="IXmlElement"/>
    public XmlElement TargetElement
    {
      get { return this.element; }
    }
  }
}
