/*
 * Holds token issuer settings: a stateful flag element, a time-to-live element, and a collection
 * of per-endpoint service token entries keyed by their appliesTo string. GetServiceToken searches
 * that collection for the entry whose appliesTo matches and turns its key info into a security
 * token. It caches the token in a per-instance dictionary, so later calls for the same string skip
 * the search. Misses are not cached, so each miss repeats the search. CreateCustomSCT uses
 * reflection to build a SecurityContextTokenService of a given type.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Web.Services.Description;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// Configuration for Security Token Service Profile
	/// </summary>
	public class TokenIssuerConfiguration : ConfigurationElement
	{

		private ConfigurationProperty statefulSCTConfig = new ConfigurationProperty(ResourceStrings.GetString(862056153), typeof(StatefulSCTConfiguration), null, ConfigurationPropertyOptions.None);

		private ConfigurationProperty ttlInSecondsConfig = new ConfigurationProperty(ResourceStrings.GetString(862043868), typeof(TtlInSecondsConfigElement), null, ConfigurationPropertyOptions.None);
		private ConfigurationProperty endpointConfig = new ConfigurationProperty(ResourceStrings.GetString(862038510), typeof(ServiceTokenCollection), null, ConfigurationPropertyOptions.None);
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Cache of resolved tokens keyed by the appliesTo string. It belongs to this instance and
		/// only GetServiceToken fills it.
		/// </summary>
		private IDictionary tokens = new HybridDictionary();

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenIssuerConfiguration"/> class.
		/// </summary>
		public TokenIssuerConfiguration()
		{
			this.properties.Add(this.statefulSCTConfig);
			this.properties.Add(this.ttlInSecondsConfig);
			this.properties.Add(this.endpointConfig);
		}

		/// <summary>
		/// Gets the properties of the configuration element
		/// </summary>
		/// <value>The properties.</value>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		#region Implementation
		/// <summary>
		/// Gets the custom SecurityContextTokenService (STS) service implementation.
		/// </summary>
		/// <param name="stsType">The type of the object.</param>
		/// <value>The Token Issuer.</value>
		private SecurityContextTokenService CreateCustomSCT(System.Type stsType)
		{
			System.Reflection.ConstructorInfo concreteCtor = null;
			SecurityContextTokenService customSCT = null;

			// Accepts the base type itself or any subclass; any other type throws the error at the
			// end of the method.
			if (stsType == typeof(SecurityContextTokenService) || stsType.IsSubclassOf(typeof(SecurityContextTokenService)))
			{
				// Looks only for a public instance constructor that takes no parameters. A type
				// with only parameterized constructors yields null here and produces the first
				// error.
				concreteCtor = stsType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[0], null);
				if (concreteCtor == null)
				{
					throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862028854), new object[] { stsType.FullName }));
				}
				customSCT = concreteCtor.Invoke(null) as SecurityContextTokenService;
				if (customSCT == null)
				{
					throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862055990)));
				}
				return customSCT;
			}
			else
			{
				throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862055945), new object[] { stsType.FullName }));
			}
		}

		#endregion

		#region Internal implementation

		public bool EnableStatefulSCT
		{
			// Casts the nested element directly and reads its Enabled flag.
			get { return ((StatefulSCTConfiguration)this[this.statefulSCTConfig]).Enabled; }
		}

		public int TtlInSeconds
		{
			get { return ((TtlInSecondsConfigElement)this[this.ttlInSecondsConfig]).GetTtlSeconds(); }
		}

		/// <summary>
		/// Gets the service token.
		/// </summary>
		/// <param name="appliesTo">The applies to PortType.</param>
		/// <returns>The token</returns>
		public Microsoft.Web.Services3.Security.Tokens.SecurityToken GetServiceToken(AppliesTo appliesTo)
		{
			// A null appliesTo becomes the empty string. That matches entries that omit the
			// appliesTo attribute, because that property defaults to an empty string.
			string appliesto = appliesTo == null ? string.Empty : appliesTo.ToString();

			// The HybridDictionary indexer returns null for an absent key, so a miss falls through
			// to the search.
			if (this.tokens[appliesto] != null)
				return this.tokens[appliesto] as Microsoft.Web.Services3.Security.Tokens.SecurityToken;

			System.Security.Cryptography.Xml.KeyInfo keyinfo = null;

			if(this[this.endpointConfig] != null)
			{
				if ((ServiceTokenCollection)this[this.endpointConfig] != null)
				{
					ServiceTokenCollection fakeEndpoints = this[this.endpointConfig] as ServiceTokenCollection;
					foreach (ConfigurationElement endPoint in fakeEndpoints)
					{
						ServiceTokenConfiguration serviceToken = endPoint as ServiceTokenConfiguration;
						// The first entry in enumeration order whose appliesTo matches exactly
						// wins.
						if (appliesto == serviceToken.GetAppliesTo())
						{
							keyinfo = serviceToken.GetKeyInfo().TokenKeyInfo;
							break;
						}
					}
				}
			}

			// When no entry matches, the method returns null without caching, so the next call
			// searches again.
			if (keyinfo == null)
				return null;

			SecurityToken token = SecurityTokenManager.GetTokenFromKeyInfo(keyinfo);

			// A matching entry whose key info produces no token is treated as a configuration
			// error that names the appliesTo value.
			if (token == null)
				throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862055964), new object[] { appliesto }));

			this.tokens[appliesto] = token;

			return token;
		}
		#endregion
	}
}
