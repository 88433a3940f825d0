namespace Microsoft.Web.Services3.Addressing
{
	using System;
	using System.Xml;

	/// <summary>
	/// Represents the 'wsa:From' SOAP header.
	/// </summary>
	public partial class From : EndpointReference
	{
		private bool mustUnderstand = false;
		private XmlElement targetElement;


		/// <summary>
		/// Performs an explicit conversion from this to its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to explicitly convert.</param>
		/// <returns>The converted instance of <see cref="Uri"/>.</returns>
		/// <remarks>
		/// Given a <see cref="From"/> instance <c>myFrom</c>, the statement
		/// <c>Uri myUri = (Uri)myFrom;</c> will return an initialized <see cref="Uri"/>
		/// value.
		/// </remarks>
		public static explicit operator Uri(From obj)
		{
			if (obj == null) return null;
			From from = (From)obj;
			return (from.Address.Value);
		}

		/// <summary>
		/// Performs an implicit conversion to this from its encapsulated type.
		/// </summary>
		/// <param name="obj">The instance to implicitly convert from.</param>
		/// <returns>The converted instance of <see cref="From"/>.</returns>
		/// <remarks>
		/// Given a <see cref="Uri"/> instance <c>myUri</c>, it is possible to write a
		/// statement such as: <c>From myFrom = myUri;</c> which will set the
		/// value of <c>myFrom</c> to the value of <c>myUri</c> automatically.
		/// </remarks>
		public static implicit operator From(Uri obj)
		{
			Uri uri = (Uri)obj;
			return (new From(uri));
		}

		/// <summary>
		/// Performs a deep copy of the existing From.
		/// </summary>
		/// <returns>A newly instantiated object representing an exact copy of the
		/// current instance.</returns>
		public override object Clone()
		{
			From clone = new From();
			clone.MustUnderstand = this.mustUnderstand;
			this.MemberClone(clone);
			return clone;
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
			get { return SoapHelper.GetEncodedStringFromBoolean(this.mustUnderstand); }
			set { this.mustUnderstand = SoapHelper.GetBooleanFromEncodedString(value); }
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

			XmlElement element = document.CreateElement(ResourceStrings.GetString(862037436), ResourceStrings.GetString(862038005), ResourceStrings.GetString(862037381));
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

			if ((element.LocalName != ResourceStrings.GetString(862038005)) || (element.NamespaceURI != ResourceStrings.GetString(862037381)))
			{
				string exceptionMessage = ResourceStrings.GetString(862037440);
				object[] messageArgs = { ResourceStrings.GetString(862038005), element.LocalName, element.NamespaceURI };
				throw new ArgumentException(MessageFormatter.Format(exceptionMessage, messageArgs));
			}

			this.Clear();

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
			get { return (this.mustUnderstand); }
			set { this.mustUnderstand = value; }
		}


		/// <summary>
		/// Gets a reference to the underlaying <see cref="XmlElement"/> representing the
		/// <c>From</c> header.
		/// </summary>
		public XmlElement TargetElement
		{
			get { return (this.targetElement); }
		}
	}
}
