namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;


	/// <summary>
	/// This class encapsulates the &#39;wsa:ReferenceProperties&#39; SOAP header.
	/// </summary>
	/// <remarks>
	/// The content of this element is not constrained by schema
	/// components contained in the specification.
	/// </remarks>
	public class ReferenceProperties : OpenElementElement, ICloneable
	{
		private RelatesTo    relatesTo;
		private int          childCount;


        /// <summary>
        /// Compares two <see cref="ReferenceProperties"/> instances for equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="ReferenceProperties"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="ReferenceProperties"/> instance.</param>
        /// <returns><c>true</c> if the underlying values are equal; <c>false</c> otherwise.</returns>
		public static bool operator==(ReferenceProperties obj1, ReferenceProperties obj2)
		{
			return (object.Equals(obj1, obj2));
		}

        /// <summary>
        /// Compares two <see cref="ReferenceProperties"/> instances for in-equivalence.
        /// </summary>
        /// <param name="obj1">The left-hand <see cref="ReferenceProperties"/> instance.</param>
        /// <param name="obj2">The right-hand <see cref="ReferenceProperties"/> instance.</param>
        /// <returns><c>false</c> if the underlying values are equal; <c>true</c> otherwise.</returns>
		public static bool operator!=(ReferenceProperties obj1, ReferenceProperties obj2)
		{
			return (!(obj1 == obj2));
		}


        /// <summary>
        /// Checks that the reference property elements do not conflict with WSA SOAP headers.
        /// </summary>
        /// <param name="required"><c>true</c> to check that underlying XML elements are valid.</param>
		private void CheckReferenceProperties(bool required)
		{
			foreach (XmlElement element in this.AnyElements)
			{
				if (element.NamespaceURI != ResourceStrings.GetString(862037381)) continue;

				if (required)
					throw (new AddressingFault(
                        AddressingFault.InvalidHeaderMessage,
        				AddressingFault.InvalidHeaderCode,
						new AddressingFormatException(AddressingFormatException.InvalidReferenceProperties)));
                    
				throw (new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862037932))));
			}
		}
	
        /// <summary>
        /// Performs a deep copy of the existing ReferenceProperties.
        /// </summary>
        /// <returns>A newly instantiated object representing an exact copy of the
        /// current instance.</returns>
		public object Clone()
		{
		    var clone = new ReferenceProperties();

			if (this.relatesTo != null)
				clone.RelatesTo = (RelatesTo)this.relatesTo.Clone();

			foreach (XmlElement element in this.AnyElements)
			{
				clone.AnyElements.Add((XmlElement)element.CloneNode(true));
			}

			return (clone);
		}

		/// <summary>
		/// Compares the instance with another object to check for equivalence within the
		/// context of a sorted collection.
		/// </summary>
		/// <param name="obj">Another instance to check for equality with.</param>
		/// <returns>
		/// <c>-1</c> if the instance is less than <paramref name="obj"/>;
		/// <c>0</c> if the instance is equal to <paramref name="obj"/>;
		/// <c>1</c> if the instance is greater than <paramref name="obj"/>.		
		/// </returns>
		internal int CompareTo(object obj)
		{
			if (obj == null) return 1;
			if (!(obj is ReferenceProperties))
				throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862036411)));

			var theOther = (ReferenceProperties)obj;

			int count = this.AnyElements.Count + this.childCount;
			int count2 = theOther.AnyElements.Count + theOther.childCount;

            if (count != count2)
            {
                if (count > count2)
                    return 1;

                return (-1);
            }

			return (0);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (this.GetType() != obj.GetType()) return false;

			var theOther = obj as ReferenceProperties;

			if (this.childCount != theOther.childCount)
				return false;

			if ((this.relatesTo == null && theOther.relatesTo != null)
				|| (this.relatesTo != null && !this.relatesTo.Equals(theOther.relatesTo)))
				return false;

			if (this.AnyElements.Count > 0 || theOther.AnyElements.Count > 0)
				if (!this.AnyElements.Equals(theOther.AnyElements))
					return false;

			return (true);
		}

		public override int GetHashCode()
        {
			int hash = this.childCount;

			if (this.relatesTo != null)
				hash += this.relatesTo.GetHashCode();

			if (this.AnyElements.Count > 0)
				hash += this.AnyElements.GetHashCode();

			return (hash);
        }

		public override XmlElement GetXml(XmlDocument document)
		{
			if (document == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862037419));

			this.CheckReferenceProperties(false);

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862037696), ResourceStrings.GetString(862037381));
			this.GetXmlElements(document, element);

			return (element);
		}

		public override void LoadXml(XmlElement element)
		{
			if (element == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862037454));

			if ((element.LocalName != ResourceStrings.GetString(862037696)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862037696), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.bkv(exceptionMessage, messageArgs));
			}

			this.LoadXmlElements(element);
			this.CheckReferenceProperties(true);
		}

		/// <summary>
		/// Checks whether the current reference parameter matches a reference property in
		/// a SOAP message.
		/// </summary>
		/// <param name="message">The WSA-enabled SOAP message to check in.</param>
		/// <returns><c>true</c> if the current instance is matched.</returns>
		/// <remarks>
		/// See 3.3.3 in the WS-Addressing core specification, Draft 08 August 2004.
		/// </remarks>
		public bool Matches(SoapEnvelope message)
		{
			if (message == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862036393));

			if (relatesTo != null && !relatesTo.Matches(message))
				return (false);

			if (this.AnyElements.Count > 0)
			{
				XmlElement envelopeHeader = message.Header;
				if (envelopeHeader == null || envelopeHeader.ChildNodes.Count < this.AnyElements.Count)
					return (false);

				foreach (XmlElement rp in this.AnyElements)
				{
					bool foundMatch = false;
					int i = 0;

					while(i < envelopeHeader.ChildNodes.Count && !foundMatch)
					{
						if (envelopeHeader.ChildNodes[i] is XmlElement)
						    foundMatch = SecurityXmlHelper.CompareElementsExcluding(rp, (XmlElement)envelopeHeader.ChildNodes[i],
																 message.CurrentSoap.ExcludedAttributesList) == 0;

						i++;
					}
					if (!foundMatch) return false;
				}
			}

			return (true);
		}


		public RelatesTo RelatesTo
		{
			get { return (this.relatesTo); }
			set
			{
				if ((this.relatesTo == null) && (value != null))
					++this.childCount;
				else if ((this.relatesTo != null) && (value == null))
					--this.childCount;

				this.relatesTo = value;
			}
		}
	}
}
