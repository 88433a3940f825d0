/*
 * Holds a non-empty byte secret with a type URI, which defaults to the symmetric-key type. GetXml
 * writes the bytes as base64 element text with an optional type attribute and any extra
 * attributes. LoadXml clears all state, then reads the unqualified type attribute, keeps every
 * other attribute in AnyAttributes and decodes the base64 text. The byte array is stored by
 * reference, so later changes to the caller's array show through Value.
 */
namespace Microsoft.Web.Services3.Security
{
	using System;
	using System.Xml;
	using Microsoft.Web.Services3.Security.X509;
	using Microsoft.Web.Services3.Xml;
	using Microsoft.Web.Services3;

	/// <summary>Represents binary secrets such as keys and nonces.</summary>
	public partial class BinarySecret : OpenAttributeElement
	{
		string secretType;
		byte[] secretValue;

		public class Types
		{
			public const string PublicKey = "http://schemas.xmlsoap.org/ws/2005/02/trust/PublicKey";
			public const string SymmetricKey = "http://schemas.xmlsoap.org/ws/2005/02/trust/SymmetricKey";
			public const string Nonce = "http://schemas.xmlsoap.org/ws/2005/02/trust/Nonce";
		}

		public BinarySecret(byte[] secret)
		{
			// An empty array is rejected along with null, both with ArgumentNullException.
			if (secret == null || secret.Length == 0)
			{
				throw new ArgumentNullException("secret");
			}
			this.secretValue = secret;
			this.secretType = Types.SymmetricKey;
		}

		public BinarySecret(byte[] secret, string type)
		{
			if (secret == null || secret.Length == 0)
			{
				throw new ArgumentNullException("secret");
			}
			if (type == null || type.Length == 0)
			{
				throw new ArgumentNullException("type");
			}
			this.secretValue = secret;
			this.secretType = type;
		}

		/// <summary>
		/// A null secret converts to a null array instead of throwing.
		/// </summary>
		public static explicit operator byte[](BinarySecret secret)
		{
			if (secret == null)
			{
				return null;
			}
			return secret.Value;
		}

		private void EnsureValue()
		{
			if (this.secretValue == null)
			{
				throw new InvalidOperationException(MessageFormatter.GetString(MessageFormatter.EncodingElementRequired, WSSecurity.ns_prefix + ":Binary Secret Token"));
			}
		}

		public override XmlElement GetXml(XmlDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			XmlElement element = document.CreateElement(WSSecurity.ns_prefix, BinarySecurityToken.LocalName, WSSecurity.s_WSSecurityUtilityNamespace);
			// The type attribute is written only when Type is non-null and non-empty, because the
			// Type setter accepts either.
			if (this.secretType != null)
			{
				if (this.secretType.Length > 0)
				{
					element.SetAttribute(BinarySecurityToken.LocalType, this.secretType);
				}  
			}
			// Convert.ToBase64String throws on a null array, so a secret whose value was never set
			// cannot be written.
			element.InnerText = Convert.ToBase64String(this.secretValue);
			base.GetXmlAttributes(document, element);
			return element;
		}

		public override void LoadXml(XmlElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// State is cleared first, so a load that fails partway leaves no values from an
			// earlier load.
			this.secretType = null;
			this.secretValue = null;
			this.AnyAttributes.Clear();
			for (int i = 0; i < element.Attributes.Count; i++) 
			{
				XmlAttribute attr = element.Attributes[i];
				// Only an unqualified type attribute sets Type; an attribute with the same local
				// name in any namespace is kept in AnyAttributes.
				if (attr.LocalName == BinarySecurityToken.LocalType && attr.NamespaceURI.Length == 0) 
				{
					this.secretType = attr.InnerText;
				}
				else 
				{
					this.AnyAttributes.Add(attr);
				}
			}
			// Text that is not valid base64 makes Convert.FromBase64String throw a
			// FormatException.
			this.secretValue = Convert.FromBase64String(ElementReader.GetInnerText(element, true));
			EnsureValue();
		}

		public string Type
		{
			get
			{
				return this.secretType;
			}
			set 
			{
				this.secretType = value;
			}
		}

		public byte[] Value
		{
			get
			{
				return this.secretValue;
			}
			set
			{
				if (value == null || value.Length == 0)
				{
					throw new ArgumentNullException("Value");
				}
				this.secretValue = value;
			}
		}
	}
}
