namespace Microsoft.Web.Services3.Addressing
{
  using System;
  using System.Xml;
  using Microsoft.Web.Services3;
  using Microsoft.Web.Services3.Xml;

  /// <summary>
  /// Represents the 'RelatesTo' element in a <see cref="MessageHeader"/>.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Every reply-type message should have a RelatesTo element.  The <see cref="MessageID"/> property in this class
  /// is equal to the <see cref="MessageID" /> of the request message. The <see cref="RelationshipType"/> property on
  /// this class is optional, if unset, the RelationshipType is assumed to be comparable to 'Reply'.
  /// </para>
  /// For example, a Reply message would look like:
  /// <code>
  ///   <span>&lt;s:header&gt;</span>
  ///      <span>&lt;wsa:MessageId&gt;uuid:cbeaaf00-e66a-40b2-b848-522fcd61be32&lt;/wsa:MessageId&gt;</span>
  ///      <span>&lt;wsa:RelatesTo&gt;uuid:f3afb30c-2e41-414e-8075-8b571c254fc1&lt;/wsa:RelatesTo&gt;</span>
  ///      <span>&lt;wsa:To&gt;http://localhost/client&lt;/wsa:To&gt;</span>
  ///      <span>&lt;wsa:From&gt;</span>
  ///		    <span>&lt;wsa:Address&gt;http://localhost&lt;/wsa:Address&gt;</span>
  ///      <span>&lt;/wsa:From&gt;</span>
  ///    <span>&lt;/s:header&gt;</span>
  /// </code>
  /// <para>
  /// Also note that when a RelatesTo element is used, you generally do not set any ReferenceProperties, as the client should
  /// just expect to receive it on the same connection, and so can match it with the original sender.  The <see cref="ReferenceProperties"/>
  /// is available in case there were some reason why the client could not receive back messages on themedium that sent the request.
  /// </para>
  /// <para>
  /// For more information, see Section 8.3 of the WS-Addressing specification.
  /// </para>
  /// </remarks>
  public partial class RelatesTo : OpenAttributeUriElement, IXmlElement, ICloneable
  {
    /// <summary>
    /// Returns the URI of the provided <see cref="RelatesTo"/>.
    /// </summary>
    /// <param name="obj">A <see cref="RelatesTo"/> to retrieve the URI from.</param>
    /// <returns>The URI of the provided <see cref="RelatesTo"/>.</returns>
    public static explicit operator Uri(RelatesTo obj)
    {
      return obj == null ? null : obj.Value;
    }

    /// <summary>
    /// Converts the provide URI to a <see cref="RelatesTo"/>.
    /// </summary>
    /// <param name="obj">A URI.</param>
    /// <returns>A <see cref="RelatesTo"/> representing the URI.</returns>
    public static implicit operator RelatesTo(Uri obj)
    {
      return new RelatesTo(obj);
    }

    /// <summary>
    /// Indicates whether two <see cref="RelatesTo"/> objects have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="RelatesTo"/> object.</param>
    /// <param name="obj2">A <see cref="RelatesTo"/> object.</param>
    /// <returns>true if the objects have the same value; otherwise, false.</returns>
    public static bool operator ==(RelatesTo obj1, RelatesTo obj2)
    {
      return Object.Equals(obj1, obj2);
    }

    /// <summary>
    /// Indicates whether two <see cref="RelatesTo"/> objects do not have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="RelatesTo"/> object.</param>
    /// <param name="obj2">A <see cref="RelatesTo"/> object.</param>
    /// <returns>false if the objects have the same value; otherwise, true.</returns>
    public static bool operator !=(RelatesTo obj1, RelatesTo obj2)
    {
      return !(obj1 == obj2);
    }

    private XmlElement element;
    private bool mustUnderstand;

    /// <summary>
    /// Gets or sets the encoded value of the 'mustUnderstand' attribute.
    /// </summary>
    /// <value>The encoded 'mustUnderstand' attribute value of the <see cref="RelatesTo"/> element.</value>
    public string EncodedMustUnderstand
    {
      get { return SoapHelper.GetEncodedStringFromBoolean(this.mustUnderstand); }
      set { this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(value); }
    }

    /// <summary>
    /// Returns a copy of the <see cref="RelatesTo"/>.
    /// </summary>
    /// <returns>An object that is a copy of this instance.</returns>
    /// <see cref="System.ICloneable"/>
    public object Clone()
    {
      RelatesTo relatesTo = new RelatesTo(this.Value);
      relatesTo.MustUnderstand = this.mustUnderstand;

      foreach (XmlAttribute attr in this.AnyAttributes)
      {
        relatesTo.AnyAttributes.Add((XmlAttribute) attr.CloneNode(true));
      }

      return relatesTo;
    }

    /// <summary>
    /// Determines whether the specified Object is equal to the current Object.
    /// </summary>
    /// <param name="obj">The Object to compare with the current Object.</param>
    /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_Equals"/>
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      // early out - if the runtime types do not match
      if (!this.GetType().Equals(obj.GetType()))
      {
        return false;
      }

      RelatesTo that = obj as RelatesTo;

      if (!this.Value.Equals(that.Value))
      {
        return false;
      }

      if (!this.RelationshipType.Equals(that.RelationshipType))
      {
        return false;
      }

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
    /// <returns>A hash code for the current <see cref="RelatesTo"/>.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_GetHashCode"/>
    public override int GetHashCode()
    {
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

      XmlElement element = document.CreateElement(WSAddressing.Elements.PrefixWsa, WSAddressing.Elements.RelatesTo, WSAddressing.NamespaceIdentifier);
      if (this.MustUnderstand)
      {
        SoapHelper.SetMustUnderstand(document, element, this.MustUnderstand);
      }

      this.GetXmlElements(document, element);
      this.GetXmlAttributes(document, element);

      return element;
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

      if (element.LocalName != WSAddressing.Elements.RelatesTo || element.NamespaceURI != WSAddressing.NamespaceIdentifier)
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.XmlElementMismatchException, WSAddressing.Elements.RelatesTo, element.LocalName, element.NamespaceURI));
      }

      this.LoadXmlElements(element);

      foreach (XmlAttribute attr in element.Attributes)
      {
        if (attr.LocalName == WSAddressing.Elements.RelationshipType)
        {
          //We only support 'Reply' so no need to save it, we can check in runtime.
          QualifiedName relationshipType = QualifiedName.FromXmlAttribute(attr);
          if (!relationshipType.Equals(WSAddressing.AttributeValues.Reply))
          {
            throw new AddressingFormatException(MessageFormatter.Format(Resources.RelationshipTypeNotSupported, attr.InnerText));
          }
        }
        else if (SoapHelper.IsMustUnderstandAttribute(attr))
        {
          this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(attr.Value);
        }
        else
        {
          this.AnyAttributes.Add(attr);
        }
      }

      this.element = element;
    }

    /// <summary>
    /// Returns false if the other message does not have the same RelatesTo followed by the correct ReferenceProperties.
    /// </summary>
    /// <param name="message">The message to compare with this RelatesTo element.</param>
    /// <returns>true if the RelatesTo elements match.</returns>
    public bool Matches(SoapEnvelope message)
    {
      if (message == null)
      {
        throw new ArgumentNullException("message");
      }

      RelatesTo otherRelatesTo = message.Context.Addressing.RelatesTo;
      if (otherRelatesTo == null)
      {
        return false;
      }

      if (!this.Value.Equals(otherRelatesTo.Value))
      {
        return false;
      }

      // Check optional attributes.
      if (this.AnyAttributes.Count > 0)
      {
        foreach (XmlAttribute attr in this.AnyAttributes)
        {
          bool foundEqual = false;
          int i = 0;
          while (i < otherRelatesTo.AnyAttributes.Count && !foundEqual)
          {
            foundEqual = SecurityXmlHelper.CompareAttributes(attr, otherRelatesTo.AnyAttributes[i]) == 0;
            i++;
          }

          if (!foundEqual)
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Gets or sets the 'mustUnderstand' attribute.
    /// </summary>
    /// <value>The 'mustUnderstand' attribute of the <see cref="RelatesTo"/> element.</value>
    public bool MustUnderstand
    {
      get { return this.mustUnderstand; }
      set { this.mustUnderstand = value; }
    }

    /// <summary>
    /// When this element is set, contains the attribute 'RelationshipType' which is always assumed
    /// to be 'Reply'.
    /// </summary>
    /// <value>The 'RelationshipType' attribute of the <see cref="RelatesTo"/> element.</value>
    public QualifiedName RelationshipType
    {
      get { return WSAddressing.AttributeValues.Reply; }
    }

    /// <summary>
    /// Gets the element associated with this object if this object was loaded with <see cref="RelatesTo.LoadXml"/>.
    /// </summary>
    /// <value>The <see cref="XmlElement"></see> loaded, or null if this object was not loaded from XML.</value>
    /// <seealso cref="IXmlElement"/>
    public XmlElement TargetElement
    {
      get { return this.element; }
    }
  }
}
