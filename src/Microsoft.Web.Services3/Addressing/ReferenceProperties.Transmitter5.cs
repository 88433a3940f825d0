namespace Microsoft.Web.Services3.Addressing
{
  using System;
  using System.Xml;
  using Microsoft.Web.Services3;
  using Microsoft.Web.Services3.Xml;

  /// <summary>
  /// Represents the ReferenceProperties element.
  /// </summary>
  /// <remarks>
  /// <para>
  /// The ReferenceProperties element holds endpoint reference properties.
  /// </para>
  /// <para>
  /// This element can only have XmlElement children.
  /// </para>
  /// </remarks>
  public class ReferenceProperties : OpenElementElement, ICloneable
  {
    /// <summary>
    /// Indicates whether two <see cref="ReferenceProperties"/> objects have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="ReferenceProperties"/> object.</param>
    /// <param name="obj2">A <see cref="ReferenceProperties"/> object.</param>
    /// <returns>true if the objects have the same value; otherwise, false.</returns>
    public static bool operator ==(ReferenceProperties obj1, ReferenceProperties obj2)
    {
      return Object.Equals(obj1, obj2);
    }

    /// <summary>
    /// Indicates whether two <see cref="ReferenceProperties"/> objects do not have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="ReferenceProperties"/> object.</param>
    /// <param name="obj2">A <see cref="ReferenceProperties"/> object.</param>
    /// <returns>false if the objects have the same value; otherwise, true.</returns>
    public static bool operator !=(ReferenceProperties obj1, ReferenceProperties obj2)
    {
      return !(obj1 == obj2);
    }

    private void ValidateAnyElements(bool isLoading)
    {
      foreach (XmlElement element in this.AnyElements)
      {
        if (element.NamespaceURI == WSAddressing.NamespaceIdentifier)
        {
          if (isLoading)
          {
            throw new AddressingFault(
              AddressingFault.InvalidHeaderMessage,
              AddressingFault.InvalidHeaderCode,
              new AddressingFormatException(AddressingFormatException.InvalidReferenceProperties)
            );
          }
          else
          {
            throw new InvalidOperationException(MessageFormatter.Format(Resources.ReferencePropertiesInvalidWSANamespace));
          }
        }
      }
    }

    private RelatesTo relatesTo;
    private int hashCodeCounter;

    /// <summary>
    /// Returns a copy of the <see cref="ReferenceProperties"/>.
    /// </summary>
    /// <returns>An object that is a copy of this instance.</returns>
    /// <see cref="System.ICloneable"/>
    public object Clone()
    {
      ReferenceProperties propsClone = new ReferenceProperties();

      if (this.relatesTo != null)
      {
        propsClone.RelatesTo = (RelatesTo) this.relatesTo.Clone();
      }

      foreach (XmlElement e in this.AnyElements)
      {
        propsClone.AnyElements.Add((XmlElement) e.CloneNode(true));
      }

      return propsClone;
    }

    internal int CompareWith(object obj)
    {
      if (obj == null)
      {
        return 1;
      }

      if (!(obj is ReferenceProperties))
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.ReferenceParametersIncompatibleType));
      }

      ReferenceProperties that = (ReferenceProperties) obj;
      if (this.AnyElements.Count + this.hashCodeCounter != that.AnyElements.Count + that.hashCodeCounter)
      {
        // pass back the difference that we have
        if (this.AnyElements.Count + this.hashCodeCounter > that.AnyElements.Count + that.hashCodeCounter)
        {
          return 1;
        }
        else
        {
          return -1;
        }
      }

      return 0;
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

      ReferenceProperties that = obj as ReferenceProperties;

      if (this.hashCodeCounter != that.hashCodeCounter)
      {
        return false;
      }

      if ((this.relatesTo == null && that.relatesTo != null) || this.relatesTo != null && !this.relatesTo.Equals(that.relatesTo))
      {
        return false;
      }

      if (this.AnyElements.Count > 0 || that.AnyElements.Count > 0)
      {
        // This equals will call child element's equals
        if (!this.AnyElements.Equals(that.AnyElements))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Serves as a hash function for a particular type. GetHashCode is suitable for use in hashing algorithms and data structures like a hash table.
    /// </summary>
    /// <returns>A hash code for the current <see cref="ReferenceProperties"/>.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_GetHashCode"/>
    public override int GetHashCode()
    {
      int code = this.hashCodeCounter;
      if (this.relatesTo != null)
      {
        code += this.relatesTo.GetHashCode();
      }

      // sum together any attributes and elements.
      // this is not perfect for hashing purposes, but it's better than nothing.
      if (this.AnyElements.Count > 0)
      {
        code += this.AnyElements.GetHashCode();
      }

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

      // check that no AnyElements are of the WSA namespace
      this.ValidateAnyElements(false);

      XmlElement referenceElement = document.CreateElement(WSAddressing.Elements.PrefixWsa, WSAddressing.Elements.ReferenceProperties, WSAddressing.NamespaceIdentifier);

      this.GetXmlElements(document, referenceElement);

      return referenceElement;
    }

    /// <summary>
    /// Loads the data into the object from the xml element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"></see> with the contents.</param>
    /// <seealso cref="IXmlElement"/>
    public override void LoadXml(XmlElement element)
    {
      if (element == null)
      {
        throw new ArgumentNullException("element");
      }

      if (element.LocalName != WSAddressing.Elements.ReferenceProperties || element.NamespaceURI != WSAddressing.NamespaceIdentifier)
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.XmlElementMismatchException, WSAddressing.Elements.ReferenceProperties, element.LocalName, element.NamespaceURI));
      }

      this.LoadXmlElements(element);

      // check that no AnyElements are of the WSA namespace
      this.ValidateAnyElements(true);
    }

    /// <summary>
    /// Returns false if the other message does not have the same ReferenceProperties.
    /// </summary>
    /// <param name="message">A message that may or may not contain a ReferenceProperties that is a similar to this one.</param>
    /// <returns>true if the ReferenceProperties have the same properties</returns>
    public bool Matches(SoapEnvelope message)
    {
      if (message == null)
      {
        throw new ArgumentNullException("message");
      }

      if (this.RelatesTo != null && !this.RelatesTo.Matches(message))
      {
        return false;
      }

      if (this.AnyElements.Count > 0)
      {
        // then CheckIf we have a similar property
        XmlElement headerElement = message.Header;
        if (headerElement == null || headerElement.ChildNodes.Count < this.AnyElements.Count)
        {
          return false;
        }

        foreach (XmlElement myElement in this.AnyElements)
        {
          bool foundEqual = false;
          int i = 0;
          while (i < headerElement.ChildNodes.Count && !foundEqual)
          {
            if (headerElement.ChildNodes[i] is XmlElement)
            {
              foundEqual = SecurityXmlHelper.CompareElementsExcluding(myElement, headerElement.ChildNodes[i] as XmlElement, message.CurrentSoap.ExcludedAttributesList) == 0;
            }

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
    /// Gets or sets the <see cref="RelatesTo"/> property of the <see cref="ReferenceProperties"/>.
    /// </summary>
    /// <value>The <see cref="RelatesTo"/> property of the <see cref="ReferenceProperties"/>.</value>
    /// <see href="RelatesTo"/>
    public RelatesTo RelatesTo
    {
      get { return this.relatesTo; }
      set
      {
        if (this.relatesTo == null && value != null)
        {
          this.hashCodeCounter++;
        }
        else if (this.relatesTo != null && value == null)
        {
          this.hashCodeCounter--;
        }

        this.relatesTo = value;
      }
    }
  }
}
