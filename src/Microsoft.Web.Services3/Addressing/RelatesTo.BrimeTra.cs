namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;


	/// <summary>
	/// This class encapsulates the &#39;wsa:RelatesTo&#39; SOAP header.
	/// </summary>
	public class RelatesTo : OpenAttributeUriElement, ICloneable, IXmlElement
	{
		private XmlElement     targetElement;
		private bool           mustUnderstand;


		/// <summary>
		/// Performs an explicit conversion from this to its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to explicitly convert.</param>
		/// <returns>The converted instance of <see cref="Uri"/>.</returns>
		/// <remarks>
		/// Given a <see cref="RelatesTo"/> instance <c>myRelatesTo</c>, the statement
		/// <c>Uri myUri = (Uri)myRelatesTo;</c> will return an initialized <see cref="Uri"/>
		/// value.
		/// </remarks>
		public static explicit operator Uri(RelatesTo obj)
		{
			if (obj == null) return null;
			RelatesTo relatesTo = (RelatesTo)obj;
			return (relatesTo.Value);
		}

		/// <summary>
		/// Performs an implicit conversion to this from its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to implicitly convert from.</param>
		/// <returns>The converted instance of <see cref="RelatesTo"/>.</returns>
		/// <remarks>
		/// Given a <see cref="Uri"/> instance <c>myUri</c>, it is possible to write a
		/// statement such as: <c>RelatesTo myRelatesTo = myUri;</c> which will set the
		/// value of <c>myRelatesTo</c> to the value of <c>myUri</c> automatically.
		/// </remarks>
		public static implicit operator RelatesTo(Uri obj)
		{
			Uri uri = (Uri)obj;
			return (new RelatesTo(uri));
		}

		/// <summary>
		/// Compares two <see cref="RelatesTo"/> instances for equivalence.
		/// </summary>
		/// <param name="obj1">The left-hand <see cref="RelatesTo"/> instance.</param>
		/// <param name="obj2">The right-hand <see cref="RelatesTo"/> instance.</param>
		/// <returns><c>true</c> if the underlying values are equal, illegal values are not checked; 
		/// <c>false</c> otherwise.</returns>
		public static bool operator==(RelatesTo obj1, RelatesTo obj2)
		{
            return (object.Equals(obj1, obj2));

        }

		/// <summary>
		/// Compares two <see cref="RelatesTo"/> instances for in-equivalence.
		/// </summary>
		/// <param name="obj1">The left-hand <see cref="RelatesTo"/> instance.</param>
		/// <param name="obj2">The right-hand <see cref="RelatesTo"/> instance.</param>
		/// <returns><c>false</c> if the underlying values are equal, illegal values are not checked;
		/// <c>true</c> otherwise.</returns>
		public static bool operator!=(RelatesTo obj1, RelatesTo obj2)
		{
            return (!(obj1 == obj2));
		}


		/// <summary>
		/// Gets or sets the <c>MustUnderstand</c> value.
		/// </summary>
		/// <value>
		/// The value of <c>MustUnderstand</c>, formatted according to the SOAP 1.1
		/// encoding rules.
		/// </value>
		public string EncodedMustUnderstand
		{
			get { return (SoapHelper.GetEncodedStringFromBoolean(this.mustUnderstand)); }
			set { this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(value); }
		}


		/// <summary>
		/// Performs a deep copy of the existing RelatesTo.
		/// </summary>
		/// <returns>A newly instantiated object representing an exact copy of the
		/// current instance.</returns>
		public object Clone()
		{
			RelatesTo clone = new RelatesTo(this.Value);
			clone.MustUnderstand = this.mustUnderstand;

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

			var theOther = obj as RelatesTo;

			if (!this.Value.Equals(theOther.Value))
				return false;

            if (!this.RelationshipType.Equals(theOther.RelationshipType))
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
            return (this.Value.GetHashCode());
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

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862037978), ResourceStrings.GetString(862037381));
			if (this.MustUnderstand)
				SoapHelper.SetMustUnderstand(document, element, this.MustUnderstand);

			this.GetXmlElements(document, element);
			this.GetXmlAttributes(document, element);

			return element;
		}

		/// <summary>
		/// Initializes the fields of the class from an XML element.
		/// </summary>
		/// <param name="element">The <see cref="XmlElement"/> containing the element data.</param>
		public override void LoadXml(XmlElement element)
		{
			if (element == null)
				throw new ArgumentNullException(ResourceStrings.GetString(862037454));

			if ((element.LocalName != ResourceStrings.GetString(862037978)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862037978), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.bkv(exceptionMessage, messageArgs));
			}

			this.LoadXmlElements(element);

			foreach (XmlAttribute attr in element.Attributes)
			{
				if (attr.LocalName == ResourceStrings.GetString(862036383))
				{
					var qname = QualifiedName.FromXmlAttribute(attr);

					if (qname.Equals(RelationshipType))
                        continue;

					string exceptionMessage = ResourceStrings.GetString(862036456);
					object[] messageArgs = {attr.InnerText};
					throw new AddressingFormatException(MessageFormatter.bkv(exceptionMessage, messageArgs));
				}

				if (SoapHelper.IsMustUnderstandAttribute(attr))
					this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(attr.Value);
				else
					this.AnyAttributes.Add(attr);
			}

			this.targetElement = element;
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

			var relatesTo = message.Context.Addressing.RelatesTo;
			if (relatesTo == null) return false;

			if (!this.Value.Equals(relatesTo.Value))
				return (false);

			if (this.AnyAttributes.Count > 0)
			{
				foreach (XmlAttribute attrFromReference in this.AnyAttributes)
				{
					bool foundMatch = false;
					int i = 0;

					while(i < relatesTo.AnyAttributes.Count && !foundMatch)
					{
						foundMatch = SecurityXmlHelper.CompareAttributes(attrFromReference,
															   relatesTo.AnyAttributes[i]) == 0;
						i++;
					}
					if (!foundMatch) 
						return false;
				}
			}

			return true;
		}


		/// <summary>
		/// Gets or sets the <c>MustUnderstand</c> value.
		/// </summary>
		public bool MustUnderstand
		{
			get { return (this.mustUnderstand); }
			set { this.mustUnderstand = value; }
		}

		/// <summary>
		/// Gets the type of relationship defined for <see cref="RelatesTo"/> in the WS-Addressing
		/// core specification.
		/// </summary>
		public QualifiedName RelationshipType
		{
			get { return (WSAddressing.AttributeValues.Reply); }
		}

		/// <summary>
		/// Gets a reference to the underlaying <see cref="XmlElement"/> representing the
		/// RelatesTo header.
		/// </summary>
		public XmlElement TargetElement
		{
			get { return (this.targetElement); }
		}
	}
}
