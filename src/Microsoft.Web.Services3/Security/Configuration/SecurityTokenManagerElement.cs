/*
 * A configuration element that registers a fixed set of properties in one collection, which the
 * configuration system reads through Properties: a key string, a required string, an optional
 * string and several nested child elements. The public constructor keeps the field defaults and
 * builds no token manager, so GetTokenManager returns null until InitializeTokenManager runs. The
 * internal constructor replaces the first three properties so that its arguments become their
 * defaults, and then at once builds a token manager from the third property's value.
 * GetQualifiedName, GetLocalName and GetCryptoProviderName each read one or two of the string
 * properties.
 */
using System.Configuration;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.X509;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// Configuration section for security token managers
	/// </summary>
	public class SecurityTokenManagerElement : ConfigElementInterceptor
	{
		/// <summary>
		/// Assigned only by InitializeTokenManager and returned as is by GetTokenManager.
		/// </summary>
		private ISecurityTokenManager securityTokenManager;

		/// <summary>
		/// Marked as the element's key, with an empty string as the default when the attribute is
		/// absent.
		/// </summary>
		private ConfigurationProperty tokenType = new ConfigurationProperty(ResourceStrings.GetString(862055517), typeof(string), string.Empty, ConfigurationPropertyOptions.IsKey);

		/// <summary>
		/// Required; its value becomes the namespace part of the name built by GetQualifiedName.
		/// </summary>
		private ConfigurationProperty typeName = new ConfigurationProperty(ResourceStrings.GetString(862041394), typeof(string), null, ConfigurationPropertyOptions.IsRequired);
		
		/// <summary>
		/// Optional with a null default; GetCryptoProviderName reads it, and the internal
		/// constructor passes it to InitializeTokenManager.
		/// </summary>
		private ConfigurationProperty valueTypeName = new ConfigurationProperty(ResourceStrings.GetString(862040116), typeof(string), null, ConfigurationPropertyOptions.None);

		/// <summary>
		/// This is the only nested property with a non-null default, and each element gets its own
		/// new instance.
		/// </summary>
		private ConfigurationProperty replayDetectionConfig = new ConfigurationProperty(ResourceStrings.GetString(862056365), typeof(ReplayDetectionElement), new ReplayDetectionElement(), ConfigurationPropertyOptions.None);
		private ConfigurationProperty renewalWindowConfig = new ConfigurationProperty(ResourceStrings.GetString(862056375), typeof(RenewalWindowConfigElement), null, ConfigurationPropertyOptions.None);
		private ConfigurationProperty cacheLimitConfig = new ConfigurationProperty(ResourceStrings.GetString(862056345), typeof(CacheLimitConfigElement), null, ConfigurationPropertyOptions.None);
		private ConfigurationProperty generationLimitConfig = new ConfigurationProperty(ResourceStrings.GetString(862056424), typeof(GenerationLimitConfigElement), null, ConfigurationPropertyOptions.None);
		private ConfigurationProperty offsetLimitConfig = new ConfigurationProperty(ResourceStrings.GetString(862056434), typeof(OffsetLimitConfigElement), null, ConfigurationPropertyOptions.None);
		private ConfigurationProperty labelConfig = new ConfigurationProperty(ResourceStrings.GetString(862056384), typeof(LabelConfigElement), null, ConfigurationPropertyOptions.None);

		private ConfigurationProperty keyAlgorithmConfig = new ConfigurationProperty(ResourceStrings.GetString(862053595), typeof(SecurityTokenKeyAlgorithmElement), null, ConfigurationPropertyOptions.None);		
		/// <summary>
		/// Both constructors must fill this collection, because the element exposes only the
		/// properties listed here through Properties.
		/// </summary>
		private ConfigurationPropertyCollection secProperties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityTokenManagerElement"/> class.
		/// </summary>
		public SecurityTokenManagerElement()
		{
			this.secProperties.Add(this.tokenType);
			this.secProperties.Add(this.typeName);
			this.secProperties.Add(this.valueTypeName);

			this.secProperties.Add(this.replayDetectionConfig);
			this.secProperties.Add(this.renewalWindowConfig);
			this.secProperties.Add(this.cacheLimitConfig);
			this.secProperties.Add(this.generationLimitConfig);
			this.secProperties.Add(this.offsetLimitConfig);
			this.secProperties.Add(this.labelConfig);
			
			this.secProperties.Add(this.keyAlgorithmConfig);
			
			
		}

		/// <summary>
		/// For internal use
		/// </summary>
		internal SecurityTokenManagerElement(string elementName, string manager, string tokenName)
		{
			// These are new property objects that replace the field-initialized ones before they
			// are added, so the arguments act as defaults. The key property is IsRequired here
			// rather than IsKey.
			this.tokenType = new ConfigurationProperty(ResourceStrings.GetString(862055517), typeof(string), elementName, ConfigurationPropertyOptions.IsRequired);
			this.typeName = new ConfigurationProperty(ResourceStrings.GetString(862041394), typeof(string), manager, ConfigurationPropertyOptions.IsRequired);
			this.valueTypeName = new ConfigurationProperty(ResourceStrings.GetString(862040116), typeof(string), tokenName, ConfigurationPropertyOptions.None);

			this.secProperties.Add(this.tokenType);
			this.secProperties.Add(this.typeName);
			this.secProperties.Add(this.valueTypeName);

			this.secProperties.Add(this.replayDetectionConfig);
			this.secProperties.Add(this.renewalWindowConfig);
			this.secProperties.Add(this.cacheLimitConfig);
			this.secProperties.Add(this.generationLimitConfig);
			this.secProperties.Add(this.offsetLimitConfig);
			this.secProperties.Add(this.labelConfig);

			this.secProperties.Add(this.keyAlgorithmConfig);
			
			// No values have been loaded at this point, so GetCryptoProviderName yields the
			// tokenName default. No XML nodes are supplied.
			this.InitializeTokenManager(this.GetCryptoProviderName(), null);
		}

		/// <summary>
		/// Configuration Element Properties
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.secProperties; }
		}

		//
		// Internal
		//

		internal ISecurityTokenManager GetTokenManager()
		{
			return this.securityTokenManager;
		}

		internal string GetQualifiedName()
		{
			// XmlQualifiedName(name, ns).ToString() gives "ns:name", or only name when the
			// namespace is empty or null. For example, tokenType "a" and typeName "b" give "b:a".
			return new System.Xml.XmlQualifiedName((string)this[this.tokenType], (string)this[this.typeName]).ToString();
		}

		internal string GetLocalName()
		{
			return (string)this[this.tokenType];
		}

		internal string GetCryptoProviderName()
		{
			return (string)this[this.valueTypeName];
		}

		#region IConfigElementInterceptor

		internal void InitializeTokenManager(string configValue, System.Xml.XmlNodeList configNodes)
		{
			// Any manager built earlier is replaced. The result, possibly null, is stored as
			// returned.
			this.securityTokenManager = SecurityCryptographyConfiguration.CreateTokenManager(configValue, ResourceStrings.GetString(862052987), configNodes);
		}
		#endregion
	}
}
