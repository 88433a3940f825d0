using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.X509;
using Microsoft.Web.Services3.Security.Configuration;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// Configuration for Security Token Service Profile.
	/// </summary>
	public class X509Configuration : ConfigurationElement
	{
		/// <summary>
		/// The default uses the same resource as the LocalMachine branch of GetStoreLocation, so an
		/// unset location yields LocalMachine.
		/// </summary>
		private ConfigurationProperty location = new ConfigurationProperty(ResourceStrings.GetString(862042353), typeof(string), ResourceStrings.GetString(862056185), null, new StoreLocationValidation(), ConfigurationPropertyOptions.None);
		private ConfigurationProperty allowCustomRoots = new ConfigurationProperty(ResourceStrings.GetString(862054833), typeof(bool), true, ConfigurationPropertyOptions.None);
		private ConfigurationProperty allowRootCaCertificate = new ConfigurationProperty(ResourceStrings.GetString(862054815), typeof(bool), false, ConfigurationPropertyOptions.None);


		/// <summary>
		/// The default is neither name GetRevocationMode maps, so an unset mode yields Online.
		/// </summary>
		private ConfigurationProperty revocationMode = new ConfigurationProperty(ResourceStrings.GetString(862054891), typeof(string), ResourceStrings.GetString(862053097), null, new RevocationModeValidation(), ConfigurationPropertyOptions.None);
		/// <summary>
		/// The default is neither name GetVerificationMode maps, so an unset mode yields
		/// TrustedPeopleOrChain.
		/// </summary>
		private ConfigurationProperty verificationMode = new ConfigurationProperty(ResourceStrings.GetString(862054902), typeof(string), ResourceStrings.GetString(862056034), null, new VerificationModeValidation(), ConfigurationPropertyOptions.None);
		/// <summary>
		/// The default is none of the names GetSkiMode maps, so an unset mode yields
		/// ThumbprintSHA1.
		/// </summary>
		private ConfigurationProperty skiMode = new ConfigurationProperty(ResourceStrings.GetString(862054879), typeof(string), ResourceStrings.GetString(862056281), null, new SkiModeValidation(), ConfigurationPropertyOptions.None);

		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="X509Configuration"/> class.
		/// </summary>
		public X509Configuration()
		{
			this.properties.Add(this.location);
			this.properties.Add(this.allowCustomRoots);
			this.properties.Add(this.allowRootCaCertificate);
			this.properties.Add(this.revocationMode);
			this.properties.Add(this.verificationMode);
			this.properties.Add(this.skiMode);
		}

		/// <summary>
		/// Gets the properties of the configuration element
		/// </summary>
		/// <value>The properties.</value>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return this.properties; }
		}

		/// <summary>
		/// Builds the certificate store location based on the location property value.
		/// </summary>
		/// <returns>certificate store location</returns>
		internal StoreLocation GetStoreLocation()
		{
			string configValue = this[this.location] as string;

			if (configValue == ResourceStrings.GetString(862056171))
				return StoreLocation.CurrentUser;

			if (configValue == ResourceStrings.GetString(862056185))
				return StoreLocation.LocalMachine;

			// Unlike the other getters here, an unmatched value throws instead of falling back to
			// a default.
			throw new ConfigurationErrorsException(MessageFormatter.GetString(ResourceStrings.GetString(862054865)));
		}

		/// <summary>
		/// Checks whether custom roots are allowed based on the allowCustomRoot property value.
		/// </summary>
		/// <returns>true or false to indicate whether all custom roots are allowed</returns>
		internal bool GetCheckChain()
		{
			// Defaults to true when the attribute is absent.
			return ((bool)this[this.allowCustomRoots]);
			
		}

		/// <summary>
		/// Checks whether the leaf node is a root CA certificate.
		/// </summary>
		/// <returns>true or false to indicate whether leaf node is a root CA certificate</returns>
		internal bool GetAllowSelfSigned()
		{
			// Defaults to false when the attribute is absent.
			return ((bool)this[this.allowRootCaCertificate]);

		}

		/// <summary>
		/// Builds the certificate refocation mode based on the revocationMode property value.
		/// </summary>
		/// <returns>certificate revocation mode</returns>
		internal X509RevocationMode GetRevocationMode()
		{
			string configValue = this[this.revocationMode] as string;

			if (configValue == ResourceStrings.GetString(862053070))
				return X509RevocationMode.NoCheck;

			if (configValue == ResourceStrings.GetString(862053116))
				return X509RevocationMode.Offline;

			// Every value other than the two above, the default included, maps to Online.
			return X509RevocationMode.Online;
		}

		/// <summary>
		/// Builds the certificate verification mode based on the verificationMode property value.
		/// </summary>
		/// <returns>certificate verification mode</returns>
		internal VerificationMode GetVerificationMode()
		{
			string configValue = this[this.verificationMode] as string;

			if (configValue == ResourceStrings.GetString(862054831))
				return VerificationMode.ChainOnly;

			if (configValue == ResourceStrings.GetString(862056007))
				return VerificationMode.TrustedPeopleOnly;

			// Every value other than the two above, the default included, maps to
			// TrustedPeopleOrChain.
			return VerificationMode.TrustedPeopleOrChain;
		}


		/// <summary>
		/// Builds the certificate ski mode based on the skiMode property value.
		/// </summary>
		/// <returns>ski mode</returns>
		internal X509CertificateSkiMode GetSkiMode()
		{
			string configValue = this[this.skiMode] as string;

			if (configValue == ResourceStrings.GetString(862056121))
				return X509CertificateSkiMode.RFC3280;

			if (configValue == ResourceStrings.GetString(862056100))
				return X509CertificateSkiMode.CAPI;

			if (configValue == ResourceStrings.GetString(862056075))
				return X509CertificateSkiMode.IssuerSerial;

			// Covers the default name and any other value not matched above.
			return X509CertificateSkiMode.ThumbprintSHA1;
		}


	}

}
