namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;


	/// <summary>
	/// This class encapsulates the 'wsa:ReferenceParameters' SOAP header.
	/// </summary>
	/// <remarks>
	/// The content of this element is not constrained by schema
	/// components contained in the specification.
	/// </remarks>
	public class ReferenceParameters : OpenElementElement, ICloneable
	{
        /// <summary>
        /// Compares two <see cref="ReferenceParameters"/> instances for equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="ReferenceParameters"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="ReferenceParameters"/> instance.</param>
        /// <returns><c>true</c> if the underlying values are equal; <c>false</c> otherwise.</returns>
		public static bool operator==(ReferenceParameters obj1, ReferenceParameters obj2)
		{
			return (object.Equals(obj1, obj2));
		}

        /// <summary>
        /// Compares two <see cref="ReferenceParameters"/> instances for in-equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="ReferenceParameters"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="ReferenceParameters"/> instance.</param>
        /// <returns><c>false</c> if the underlying values are equal; <c>true</c> otherwise.</returns>
		public static bool operator!=(ReferenceParameters obj1, ReferenceParameters obj2)
		{
			return !(obj1 == obj2);
		}


        /// <summary>
        /// Checks that the reference property elements do not conflict with WSA SOAP headers.
        /// </summary>
        /// <param name="required"><c>true</c> to check that underlying XML elements are valid.</param>
		private void CheckReferenceParameters(bool required)
		{
			foreach (XmlElement element in this.AnyElements)
			{
				if (element.NamespaceURI != ResourceStrings.GetString(862037381)) continue;

				if (required)
					throw (new AddressingFault(
                        AddressingFault.InvalidHeaderMessage,
        				AddressingFault.InvalidHeaderCode,
						new AddressingFormatException(AddressingFormatException.InvalidReferenceParameters)));
                    
				throw new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862037951)));
			}
		}

        /// <summary>
        /// Performs a deep copy of the existing ReferenceParameters.
        /// </summary>
        /// <returns>A newly instantiated object representing an exact copy of the
        /// current instance.</returns>
		public object Clone()
		{
		    var clone = new ReferenceParameters();

			foreach (XmlElement element in this.AnyElements)
			{
				clone.AnyElements.Add((XmlElement)element.CloneNode(true));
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

			var theOther = obj as ReferenceParameters;

			if (this.AnyElements.Count > 0 || theOther.AnyElements.Count > 0)
				if (!this.AnyElements.Equals(theOther.AnyElements))
					return false;

			return (true);
		}

		/// <summary>
        /// Gets a hash code representing the current instance.
        /// </summary>
        /// <returns>The hash code based upon the value of the instance.</returns>
		public override int GetHashCode()
        {
			int hash = 0;
			
			if (this.AnyElements.Count > 0)
				hash += this.AnyElements.GetHashCode();

			return (hash);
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

			this.CheckReferenceParameters(false);

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862037542), ResourceStrings.GetString(862037381));
			this.GetXmlElements(document, element);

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

			if ((element.LocalName != ResourceStrings.GetString(862037542)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862037542), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.bkv(exceptionMessage, messageArgs));
			}

			this.LoadXmlElements(element);
			this.CheckReferenceParameters(true);
		}
	}
}
