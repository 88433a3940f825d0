namespace Microsoft.Web.Services3.Addressing
{
  using System;
  using System.Xml;
  using Microsoft.Web.Services3;
  using Microsoft.Web.Services3.Xml;

  /// <summary>
  /// Represents the ReferenceParameters element.
  /// </summary>
  /// <remarks>
  /// <para>
  /// The ReferenceParameters element holds endpoint reference parameters.
  /// </para>
  ///<para>
  /// This element can only have XmlElement children.
  /// </para>
  /// </remarks>
  public class ReferenceParameters : OpenElementElement, ICloneable
  {
    /// <summary>
    /// Indicates whether two <see cref="ReferenceParameters"/> objects have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="ReferenceParameters"/> object.</param>
    /// <param name="obj2">A <see cref="ReferenceParameters"/> object.</param>
    /// <returns>true if the objects have the same value; otherwise, false.</returns>
    public static bool operator ==(ReferenceParameters obj1, ReferenceParameters obj2)
    {
      return Object.Equals(obj1, obj2);
    }

    /// <summary>
    /// Indicates whether two <see cref="ReferenceParameters"/> objects do not have the same value.
    /// </summary>
    /// <param name="obj1">A <see cref="ReferenceParameters"/> object.</param>
    /// <param name="obj2">A <see cref="ReferenceParameters"/> object.</param>
    /// <returns>false if the objects have the same value; otherwise, true.</returns>
    public static bool operator !=(ReferenceParameters obj1, ReferenceParameters obj2)
    {
      return !(obj1 == obj2);
    }

    /// <summary>
    /// Children in the WS-Addressing namespace are rejected; local names are not checked. isLoading
    /// picks the failure. Incoming XML raises an AddressingFault with the invalid-header code.
    /// Writing an object built in code raises InvalidOperationException.
    /// </summary>
    private void ValidateAnyElements(bool isLoading)
    {
      // An empty collection passes without error.
      foreach (XmlElement element in this.AnyElements)
      {
        if (element.NamespaceURI == WSAddressing.NamespaceIdentifier)
        {
          if (isLoading)
          {
            throw new AddressingFault(
              AddressingFault.InvalidHeaderMessage,
              AddressingFault.InvalidHeaderCode,
              new AddressingFormatException(AddressingFormatException.InvalidReferenceParameters)
            );
          }
          else
          {
            throw new InvalidOperationException(MessageFormatter.Format(Resources.ReferencePropertiesInvalidWSANamespace));
          }
        }
      }
    }

    /// <summary>
    /// Returns a copy of the <see cref="ReferenceParameters"/>.
    /// </summary>
    /// <returns>An object that is a copy of this instance.</returns>
    /// <see cref="System.ICloneable"/>
    public object Clone()
    {
      // Child elements are deep-cloned, so the copy can be edited without touching this instance.
      ReferenceParameters myParms = new ReferenceParameters();
      foreach (XmlElement e in this.AnyElements)
      {
        myParms.AnyElements.Add((XmlElement) e.CloneNode(true));
      }

      return myParms;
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

      ReferenceParameters that = obj as ReferenceParameters;

      // This type has no Value, so equality rests only on the child elements. Two instances with
      // no children are equal.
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
    /// <returns>A hash code for the current <see cref="ReferenceParameters"/>.</returns>
    /// <seealso href="cpref://System/System.Object/Overload_System_Object_GetHashCode"/>
    public override int GetHashCode()
    {
      // Zero is the hash for an instance with no children. This matches Equals treating all empty
      // instances as equal.
      int code = 0;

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

      // Validation runs before the wrapper element is created. A rejected child therefore stops
      // serialization before anything is built from document.
      XmlElement referenceElement = document.CreateElement(WSAddressing.Elements.PrefixWsa, WSAddressing.Elements.ReferenceParameters, WSAddressing.NamespaceIdentifier);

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

      // Both local name and namespace must match before any children are read.
      if (element.LocalName != WSAddressing.Elements.ReferenceParameters || element.NamespaceURI != WSAddressing.NamespaceIdentifier)
      {
        throw new ArgumentException(MessageFormatter.Format(Resources.XmlElementMismatchException, WSAddressing.Elements.ReferenceParameters, element.LocalName, element.NamespaceURI));
      }

      // Children are loaded first because the check walks AnyElements. If the check fails, the
      // loaded children remain in this instance.
      this.LoadXmlElements(element);

      // check that no AnyElements are of the WSA namespace
      this.ValidateAnyElements(true);
    }
  }
}
