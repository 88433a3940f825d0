/*
 * Collects the binary token manager entries from configuration, keyed by name. A repeated name
 * does not raise an error. After loading, PostDeserialize resolves each entry's manager type and
 * builds its token manager, so GetTokenManager can only return built managers once deserialization
 * has finished. A missing type is filled in from the entry's name for the two known names.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System;
	using System.Configuration;
	using Microsoft.Web.Services3.Configuration;
	using Microsoft.Web.Services3.Security.Tokens;

	public class BinarySecurityTokenManagerCollection : ConfigurationElementCollection
	{
		public void Add(ConfigurationElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			this.BaseAdd(element);
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new BinarySecurityTokenManagerElement();
		}

		protected override bool ThrowOnDuplicate
		{
			get { return false; }
		}

		/// <summary>
		/// The key is the name attribute, which defaults to an empty string when absent.
		/// </summary>
		protected override object GetElementKey(ConfigurationElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			BinarySecurityTokenManagerElement aggregateElement = (BinarySecurityTokenManagerElement)element;
			return aggregateElement.GetName();
		}

		protected override void PostDeserialize()
		{
			foreach (BinarySecurityTokenManagerElement element in this)
			{
				// An explicit type attribute wins; the name is used only when no type is given.
				string elementName = element.GetTypeName();
				if (elementName == null)
				{
					// For example, an entry named X509 with no type gets the full type name of
					// X509SecurityTokenManager.
					elementName = GetTokenManagerTypeName(element.GetName());
					if (elementName == null)
					{
						throw new ConfigurationErrorsException(MessageFormatter.GetString(MessageFormatter.IncompleteConfigurationElement, SecurityCryptographyConfiguration.BinarySecurityTokenManagerElementName, "type"));
					}
				}
				// The element's own configuration nodes are passed so the manager can read its
				// settings.
				element.InitializeTokenManager(elementName, element.GetConfigNodes());
			}
		}

		/// <summary>Returns the security token manager for the specified type of token.</summary>
		/// <param name="name">Name of the token manager to find.</param>
		/// <returns>Manager for the specified element or null if a matching element cannot be found.</returns>
		internal ISecurityTokenManager GetTokenManager(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			foreach (ConfigurationElement rawElement in this)
			{
				BinarySecurityTokenManagerElement element = (BinarySecurityTokenManagerElement)rawElement;
				// String equality here is ordinal and case-sensitive, so x509 does not match X509.
				if (element.GetName() == name)
				{
					return element.GetTokenManager();
				}
			}
			return null;
		}

		/// <summary>
		/// Any name other than X509 or Kerberos yields null, which PostDeserialize turns into a
		/// configuration error.
		/// </summary>
		internal static string GetTokenManagerTypeName(string type)
		{
			switch (type)
			{
				case "X509": return typeof(X509SecurityTokenManager).ToString();
				case "Kerberos": return typeof(KerberosTokenManager).ToString();
				default: return null;
			}
		}
	}
}
