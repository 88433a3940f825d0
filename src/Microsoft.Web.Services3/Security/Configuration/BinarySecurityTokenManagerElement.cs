/*
 * Describes one binary token manager in configuration: a key name, an optional type name and three
 * child elements for key algorithm, session key and renewal window. It owns the
 * ISecurityTokenManager built from the type by
 * SecurityCryptographyConfiguration.CreateTokenManager. Elements read from a file are built empty
 * and receive their manager later, when the collection calls InitializeTokenManager. Elements
 * built in code with a name and type get their manager right away.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using System.Configuration;
	using System.Xml;
	using Microsoft.Web.Services3;
	using Microsoft.Web.Services3.Configuration;
	using Microsoft.Web.Services3.Security.Kerberos;
	using Microsoft.Web.Services3.Security.Tokens;
	using Microsoft.Web.Services3.Security.X509;

	public class BinarySecurityTokenManagerElement : ConfigElementInterceptor
	{
		ISecurityTokenManager tokenManager;
		/// <summary>
		/// The name defaults to an empty string and is the element key, so entries without a name
		/// share one key.
		/// </summary>
		ConfigurationProperty nameProperty = new ConfigurationProperty("name", typeof(string), "", ConfigurationPropertyOptions.IsKey);
		/// <summary>
		/// The type defaults to null, and null is what makes the collection fall back to a type
		/// derived from the name.
		/// </summary>
		ConfigurationProperty typeProperty = new ConfigurationProperty("type", typeof(string), null, ConfigurationPropertyOptions.None);
		ConfigurationProperty keyAlgorithmProperty = new ConfigurationProperty(SecurityCryptographyConfiguration.BinaryTokenKeyAlgorithmElementName, typeof(BinaryTokenKeyAlgorithmElement), null, ConfigurationPropertyOptions.None);
		ConfigurationProperty sessionKeyProperty = new ConfigurationProperty(SecurityCryptographyConfiguration.BinaryTokenSessionKeyElementName, typeof(BinaryTokenSessionKeyElement), null, ConfigurationPropertyOptions.None);
		ConfigurationProperty renewalWindowProperty = new ConfigurationProperty(SecurityCryptographyConfiguration.RenewalWindowConfigElementName, typeof(RenewalWindowConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Each instance has its own property objects and collection, and the constructors must add
		/// every property before values are read.
		/// </summary>
		ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Used when configuration is read; no token manager exists until InitializeTokenManager is
		/// called.
		/// </summary>
		public BinarySecurityTokenManagerElement()
		{
			this.properties.Add(this.nameProperty);
			this.properties.Add(this.typeProperty);
			this.properties.Add(this.keyAlgorithmProperty);
			this.properties.Add(this.sessionKeyProperty);
			this.properties.Add(this.renewalWindowProperty);
		}

		internal BinarySecurityTokenManagerElement(string name, string type)
		{
			// The given name and type become the properties' default values, so with no parsed
			// attributes the getters return them.
			this.nameProperty = new ConfigurationProperty("name", typeof(string), name, ConfigurationPropertyOptions.IsKey);
			this.typeProperty = new ConfigurationProperty("type", typeof(string), type, ConfigurationPropertyOptions.None);
			this.properties.Add(this.nameProperty);
			this.properties.Add(this.typeProperty);
			this.properties.Add(this.keyAlgorithmProperty);
			this.properties.Add(this.sessionKeyProperty);
			this.properties.Add(this.renewalWindowProperty);
			// No configuration nodes exist for an element built in code, so the manager is created
			// with null nodes.
			InitializeTokenManager(GetTypeName(), null);
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		internal string GetName()
		{
			return base[this.nameProperty] as string;
		}

		/// <summary>
		/// Returns null when no type attribute was given and no type was passed in.
		/// </summary>
		internal string GetTypeName()
		{
			return (string)base[this.typeProperty];
		}
		/// <summary>
		/// Returns null until InitializeTokenManager has run.
		/// </summary>
		internal ISecurityTokenManager GetTokenManager()
		{
			return this.tokenManager;
		}

		internal void InitializeTokenManager(string type, XmlNodeList configNodes)
		{
			this.tokenManager = SecurityCryptographyConfiguration.CreateTokenManager(type, SecurityCryptographyConfiguration.BinarySecurityTokenManagerElementName, configNodes);
		}
	}
}
