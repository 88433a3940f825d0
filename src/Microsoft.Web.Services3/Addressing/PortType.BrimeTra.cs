namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;


	/// <summary>
	/// This class encapsulates the 'wsa:PortType' SOAP header.
	/// </summary>
	public class PortType : OpenAttributeQNameElement, ICloneable
	{
        /// <summary>
        /// Compares two <see cref="PortType"/> instances for equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="PortType"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="PortType"/> instance.</param>
        /// <returns><c>true</c> if the underlying values are equal; <c>false</c> otherwise.</returns>
		public static bool operator==(PortType obj1, PortType obj2)
		{
			return (object.Equals(obj1, obj2));
		}

        /// <summary>
        /// Compares two <see cref="PortType"/> instances for in-equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="PortType"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="PortType"/> instance.</param>
        /// <returns><c>false</c> if the underlying values are equal; <c>true</c> otherwise.</returns>
		public static bool operator!=(PortType obj1, PortType obj2)
		{
			return (!(obj1 == obj2));
		}


        /// <summary>
        /// Performs a deep copy of the existing PortType.
        /// </summary>
        /// <returns>A newly instantiated object representing an exact copy of the
        /// current instance.</returns>
		public object Clone()
		{
			// This is the only way to make sure there is no loss of information for the
			// Qualified Name (i.e., for Prefixed names, even if qualified)

		    PortType clone;
			if (this.Value.Prefix == null)
				clone = new PortType(this.Value.Name, this.Value.Namespace);
			else
				clone = new PortType(this.Value.Prefix, this.Value.Name, this.Value.Namespace);

			foreach (XmlAttribute attr in this.AnyAttributes)
			{
				clone.AnyAttributes.Add((XmlAttribute)attr.CloneNode(true));
			}

			return clone;
		}

		/// <summary>
        /// Compares an instance with another instance to check for equivalence.
        /// </summary>
        /// <param name="obj">The instance to compare with.</param>
        /// <returns><c>true</c> if <paramref name="obj"/> equals this instance, <c>false</c> otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (this.GetType() != obj.GetType()) return false;

			var theOther = obj as PortType;

			if (!this.Value.Equals(theOther.Value))
				return false;

			if (this.AnyAttributes.Count > 0 || theOther.AnyAttributes.Count > 0)
				if (!this.AnyAttributes.Equals(theOther.AnyAttributes))
					return false;
            
            return (true);
		}

		/// <summary>
        /// Gets a hash code representing the current instance.
        /// </summary>
        /// <returns>The hash code based upon the value of the instance.</returns>
		public override int GetHashCode()
        {
			return this.Value.GetHashCode();
        }

		/// <summary>
        /// Returns the XML representation of the current SOAP header.
        /// </summary>
        /// <param name="document">The parent XML document of the element to be
        /// returned.</param>
        /// <returns>An <see cref="XmlElement"/> representing the current element.</returns>
		public override XmlElement GetXml(XmlDocument document)
		{
			if (document == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862037419));

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862037516), ResourceStrings.GetString(862037381));

			this.GetXmlElements(document, element);
			this.GetXmlAttributes(document, element);

			return (element);
		}

		/// <summary>
        /// Initializes the fields of the class from an XML element.
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> containing the element data.</param>
		public override void LoadXml(XmlElement element)
		{
			if (element == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862037454));

			if ((element.LocalName != ResourceStrings.GetString(862037516)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862037516), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.bkv(exceptionMessage, messageArgs));
			}

			this.LoadXmlElements(element);

			this.LoadXmlAttributes(element);
		}
	}
}
