namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;


	/// <summary>
	/// This class encapsulates the 'wsa:MessageID' SOAP header.
	/// </summary>
	public class MessageID : OpenAttributeUriElement, ICloneable, IXmlElement
	{
		private XmlElement     targetElement;
		private bool           mustUnderstand;


		/// <summary>
		/// Performs an explicit conversion from this to its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to explicitly convert.</param>
		/// <returns>The converted instance of <see cref="Uri"/>.</returns>
		/// <remarks>
		/// Given a <see cref="MessageID"/> instance <c>ID</c>, the statement
		/// <c>Uri uri = (Uri)ID;</c> will return an initialized <see cref="Uri"/> value.
		/// </remarks>
		public static explicit operator Uri(MessageID obj)
		{
			if (obj == null) return null;
			MessageID id = (MessageID)obj;
			return (id.Value);
		}

		/// <summary>
		/// Performs an implicit conversion to this from its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to implicitly convert from.</param>
		/// <returns>The converted instance of <see cref="MessageID"/>.</returns>
		/// <remarks>
		/// Given a <see cref="Uri"/> instance <c>uri</c>, it is possible to write a
		/// statement such as: <c>MessageID id = uri;</c> which will set the
		/// value of <c>id</c> to the value of <c>uri</c> automatically.
		/// </remarks>
		public static implicit operator MessageID(Uri obj)
		{
			Uri uri = (Uri)obj;
			return (new MessageID(uri));
		}

		/// <summary>
		/// Compares two <see cref="MessageID"/> instances for equivalence.
		/// </summary>
		/// <param name="obj1">The left-hand <see cref="MessageID"/> instance.</param>
		/// <param name="obj2">The right-hand <see cref="MessageID"/> instance.</param>
		/// <returns><c>true</c> if the underlying values are equal; <c>false</c> otherwise.</returns>
		public static bool operator==(MessageID obj1, MessageID obj2)
		{
			return (object.Equals(obj1, obj2));
		}

		/// <summary>
		/// Compares two <see cref="MessageID"/> instances for in-equivalence.
		/// </summary>
		/// <param name="obj1">The left-hand <see cref="MessageID"/> instance.</param>
		/// <param name="obj2">The right-hand <see cref="MessageID"/> instance.</param>
		/// <returns><c>false</c> if the underlying values are equal; <c>true</c> otherwise.</returns>
		public static bool operator!=(MessageID obj1, MessageID obj2)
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
		/// Performs a deep copy of the existing MessageID.
		/// </summary>
		/// <returns>A newly instantiated object representing an exact copy of the
		/// current instance.</returns>
		public object Clone()
		{
			MessageID clone = new MessageID(this.Value);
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

			MessageID theOther = obj as MessageID;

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

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862037962), ResourceStrings.GetString(862037381));
			if (this.MustUnderstand)
				SoapHelper.SetMustUnderstand(document, element, this.MustUnderstand);

			this.GetXmlAttributes(document, element);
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

			if ((element.LocalName != ResourceStrings.GetString(862037962)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862037962), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.bkv(exceptionMessage, messageArgs));
			}

			foreach (XmlAttribute attr in element.Attributes)
			{
				if (SoapHelper.IsMustUnderstandAttribute(attr))
					this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(attr.Value);
				else
					this.AnyAttributes.Add(attr);
			}

			this.LoadXmlElements(element);

			this.targetElement = element;
		}


		/// <summary>
		/// Gets or sets the <c>MustUnderstand</c> value.
		/// </summary>
		public bool MustUnderstand
		{
			get	{ return (this.mustUnderstand); }
			set	{ this.mustUnderstand = value; }
		}


		/// <summary>
		/// Gets a reference to the underlaying <see cref="XmlElement"/> representing the
		/// <c>MessageID</c> header.
		/// </summary>
		public XmlElement TargetElement
		{
			get { return (this.targetElement); }
		}
	}
}
