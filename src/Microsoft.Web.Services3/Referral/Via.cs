/*
 * Wraps one URI as a referral via SOAP header, converting implicitly to and from Uri and reading
 * and writing it as a via element in the referral namespace. Equality, hashing and ordering all
 * work on the wrapped URI. Every change that goes through Value, including LoadXml, rejects null,
 * the addressing anonymous role and URIs whose scheme has no configured transport.
 */
namespace Microsoft.Web.Services3.Referral
{
	using System;
	using Microsoft.Web.Services3;
	using Microsoft.Web.Services3.Addressing;
	using System.Xml;
	using Microsoft.Web.Services3.Xml;
	using Microsoft.Web.Services3.Configuration;

	public partial class Via : WSESoapHeader, ICloneable, IXmlElement
	{
		Uri viaUri;

		/// <summary>
		/// Throws on a null Via rather than returning null, so a null header cannot silently become
		/// a null Uri.
		/// </summary>
		public static implicit operator Uri(Via via)
		{
			if (via == null) 
				throw new ArgumentNullException("via");
			return via.viaUri;
		}
        
		public static implicit operator Via(Uri uri)
		{
			return new Via(uri);
		}

		/// <summary>
		/// Object.Equals handles nulls first: two nulls are equal and one null is unequal, so only
		/// non-null pairs reach the instance Equals.
		/// </summary>
		public static bool operator == (Via obj1, Via obj2) 
		{
			return Object.Equals(obj1, obj2);
		} 

		public static bool operator != (Via obj1, Via obj2) 
		{
			return !(obj1 == obj2);
		}
		
		/// <summary>
		/// Passes the same Uri instance to the new Via.
		/// </summary>
		public object Clone() 
		{
			return new Via(viaUri);
		}

		/// <summary>
		/// Orders by the AbsoluteUri text, and a null argument sorts before this instance by
		/// returning 1.
		/// </summary>
		internal int CompareAddresses(object e)
		{
			if (e == null)
				return 1;
			if (!(e is Via))
				throw new ArgumentException(MessageFormatter.GetString(MessageFormatter.ViaCannotCompare));
			Via ext = (Via)e;
			return viaUri.AbsoluteUri.CompareTo(ext.viaUri.AbsoluteUri);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Requires the exact runtime type, so a subclass instance never equals a plain Via
			// with the same URI.
			if (GetType() != obj.GetType())
				return false;
			return viaUri.Equals(((Via)obj).viaUri);
		}

		public override int GetHashCode()
		{
			return viaUri.GetHashCode();
		}
        
		public XmlElement GetXml(XmlDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			XmlElement element = document.CreateElement(WSReferral.ns_prefix, "via", WSReferral.REFERRAL_NAMESPACE_URI);
			element.InnerText = viaUri.ToString();
			return element;
		}
        
		public void LoadXml(XmlElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			// Both the local name and the namespace must match, so a via element in another
			// namespace is rejected.
			if (element.LocalName != "via" || element.NamespaceURI != WSReferral.REFERRAL_NAMESPACE_URI)
				throw new ArgumentException(MessageFormatter.GetString(MessageFormatter.BadViaXML));
			// Assigning through Value applies the same checks to loaded XML as to code.
			Value = new Uri(ElementReader.GetInnerText(element, true));
		}

		public Uri Value
		{
			get { return viaUri; } 

			set 
			{
				if (null == value)
					throw new ArgumentNullException("Value");
				if (value.Equals(WSAddressing.AnonymousRole))
					throw new ArgumentException(MessageFormatter.GetString(MessageFormatter.ViaBadAnonymous));
				// For example, a URI with the scheme soap.tcp is accepted only when a transport is
				// configured for soap.tcp.
				if (WebServicesConfiguration.MessagingConfiguration.GetTransport(value.Scheme) == null) 
					throw new ArgumentException(MessageFormatter.GetString(MessageFormatter.ViaBadAnonymous));
				viaUri = value; 
			}
		}
	}
}
