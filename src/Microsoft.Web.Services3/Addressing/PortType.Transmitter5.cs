namespace Microsoft.Web.Services3.Addressing
{
  using System;
  using System.Xml;
  using Microsoft.Web.Services3;
  using Microsoft.Web.Services3.Xml;

  /// <summary>
  /// Represents the PortType element.
  /// </summary>
  /// <remarks>
  /// <para>
  /// The PortType element indentifies the portType for an endpoint.
  /// </para>
  /// <para>
  /// This element can have both attributes and element children.  This class can only contain the AnyElement and AnyAttributes properties.
  /// </para>
  /// </remarks>
  public partial class PortType : OpenAttributeQNameElement, ICloneable
  {
    /// <summary>
    /// Indicates whether two <see cref="PortType"/> objects have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="PortType"/> object.</param>
    /// <param name="obj2">A <see cref="PortType"/> object.</param>
    /// <returns>true if the objects have the same value; otherwise, false.</returns>
    public static bool operator ==(PortType obj1, PortType obj2)
    {
      return Object.Equals(obj1, obj2);
    }

    /// <summary>
    /// Indicates whether two <see cref="PortType"/> objects do not have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="PortType"/> object.</param>
    /// <param name="obj2">A <see cref="PortType"/> object.</param>
    /// <returns>false if the objects have the same value; otherwise, true.</returns>
    public static bool operator !=(PortType obj1, PortType obj2)
    {
      return !(obj1 == obj2);
    }

    /// <summary>
    /// Returns a copy of the <see cref="PortType"/>.
    /// </summary>
    /// <returns>An object that is a copy of this instance.</returns>
    /// <see cref="System.ICloneable"/>
    public object Clone()
    {
      PortType portType;
      // A null Prefix selects the constructor without a prefix. When a prefix is set, it is
      // carried into the copy.
      if (this.Value.Prefix == null)
      {
        portType = new PortType(this.Value.Name, this.Value.Namespace);
      }
      else
      {
        portType = new PortType(this.Value.Prefix, this.Value.Name, this.Value.Namespace);
      }

      // Attributes are deep-cloned, so the copy does not share nodes with this instance.
      foreach (XmlAttribute attr in this.AnyAttributes)
      {
        portType.AnyAttributes.Add((XmlAttribute) attr.CloneNode(true));
      }

      return portType;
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

      PortType that = obj as PortType;

      // Value holds the qualified name, and it must match before attributes are compared.
      if (!this.Value.Equals(that.Value))
      {
        return false;
      }

      // When both sides have no attributes they count as equal without consulting the collection's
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
    /// <returns>A hash code for the current <see cref="PortType"/>.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_GetHashCode"/>
    public override int GetHashCode()
    {
      // The hash uses only Value, which equal instances always share.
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

      // The element always gets the wsa prefix and the addressing namespace, whatever prefix Value
      // carries.
      XmlElement e = document.CreateElement(WSAddressing.Elements.PrefixWsa, WSAddressing.Elements.PortType, WSAddressing.NamespaceIdentifier);

      this.GetXmlElements(document, e);
      this.GetXmlAttributes(document, e);

      return e;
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

      // Both local name and namespace must match, or the load is refused before any state changes.
      if (element.LocalName != WSAddressing.Elements.PortType || element.NamespaceURI != WSAddressing.NamespaceIdentifier)
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.XmlElementMismatchException, WSAddressing.Elements.PortType, element.LocalName, element.NamespaceURI));
      }

      // There is no mustUnderstand handling here. Every attribute goes through LoadXmlAttributes.
      this.LoadXmlElements(element);
      this.LoadXmlAttributes(element);
    }
  }
}
