namespace Microsoft.Web.Services3.Messaging.Configuration
{
	using System;
	using System.Configuration;

	///	<summary>
	///		Represents the &lt;config&gt; <see cref="T:System.Configuration.ConfigurationElement"/> in the configuration file.
	///	</summary>
	public class MessagingConfiguration : ConfigurationElement 
	{
		/// <summary>
		/// Defines the configuration property for the "allowRedirect" attribute.
		/// </summary>
		private ConfigurationProperty allowRedirect = 
			new ConfigurationProperty("allowRedirect", typeof(AllowRedirectedResponseConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "executionTimeoutInSeconds" attribute.
		/// </summary>
		private ConfigurationProperty executionTimeout = 
			new ConfigurationProperty("executionTimeoutInSeconds", typeof(ExecutionTimeoutConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "maxMessageLengthInKB" attribute.
		/// </summary>
		private ConfigurationProperty maxMessageLength = 
			new ConfigurationProperty("maxMessageLengthInKB", typeof(MaxMessageLengthConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "transports" attribute.
		/// </summary>
		private ConfigurationProperty transports = 
			new ConfigurationProperty("transports", typeof(MessagingTransportsCollection), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "mtom" attribute.
		/// </summary>
		private ConfigurationProperty messagingMtom = 
			new ConfigurationProperty("mtom", typeof(MtomConfigElement), null, ConfigurationPropertyOptions.None);
		
		/// <summary>
		/// Defines the configuration property collection for the configuration.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();
		

		/// <summary> 
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public MessagingConfiguration()
		{
			// The Properties override returns this collection, so the base class only knows the
			// five properties added here, and an attribute or child element not listed fails to
			// load.
			this.properties.Add(this.allowRedirect);
			this.properties.Add(this.executionTimeout);
			this.properties.Add(this.maxMessageLength);
			this.properties.Add(this.transports);
			this.properties.Add(this.messagingMtom);
		}

		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}

		/// <summary>
		/// Get the <see langword="bool"/> value of the "allowRedirectedResponses" attribute.
		/// </summary>
		public bool AllowRedirectedResponses
		{
			get {return ((AllowRedirectedResponseConfigElement)this[allowRedirect]).GetAllowRedirectedResponses();}
		}

		/// <summary>
		/// Gets the <see cref="TimeSpan"/> value of the "executionTimeoutInSeconds" attribute.
		/// </summary>
		public TimeSpan ExecutionTimeout
		{
			// The configured value is in seconds; for example 30 becomes a TimeSpan of 00:00:30.
			get {return TimeSpan.FromSeconds(((ExecutionTimeoutConfigElement)this[executionTimeout]).GetExecutionTimeout());}
		}

		/// <summary>
		/// Gets the maximum message length in bytes, from the "maxMessageLengthInKB" attribute.
		/// </summary>
		public int MaxMessageLengthInBytes
		{
			get 
			{
				int length = ((MaxMessageLengthConfigElement)this[maxMessageLength]).GetMaxMessageLength();
				// -1 is handed back unchanged, so it is never shifted into -1024.
				if (length != -1)
				{
					// Shifting left by 10 multiplies by 1024: 4096 KB gives 4,194,304 bytes. A
					// shift is never overflow-checked, so 2,097,152 KB or more no longer fits in
					// an int and the high bits are dropped.
					return length << 10; // convert to bytes
				}
				return -1;
			}
		}

		/// <summary>
		/// Gets the <see cref="bool"/> value of the "MtomRequireSoapEnvelopeFirst" attribute.
		/// </summary>
		public bool MtomRequireSoapEnvelopeFirst
		{
			// All MTOM getters read the same "mtom" child element.
			get { return ((MtomConfigElement)this[messagingMtom]).GetRequireSoapEnvelopeFirst(); }
		}

		/// <summary>
		/// Gets the <see cref="int"/> value of the "MtomMaxMimeParts" attribute.
		/// </summary>
		public int MtomMaxMimeParts
		{
			get { return ((MtomConfigElement)this[messagingMtom]).GetMaxMimeParts(); }
		}
		
		/// <summary>
		/// Gets the <see cref="MtomReceiveMode"/> value of the "mode" attribute.
		/// </summary>
		public MtomReceiveMode MtomReceiveMode
		{
			get { return ((MtomConfigElement)this[messagingMtom]).GetReceiveMode(); }
		}

		/// <summary>
		/// Gets the <see cref="MtomSendMode"/> value of the "sendMode" attribute.
		/// </summary>
		public MtomSendMode MtomSendMode
		{
			get 
			{ 
				return ((MtomConfigElement)this[messagingMtom]).GetSendMode(); 
			}
		}

		/// <summary>
		/// Adds a transport for a scheme.
		/// </summary>
		/// <param name="scheme" type="String">
		///		The transport scheme (e.g. "http" or "mailto").
		///	</param>
		/// <param name="transport" type="Type">
		///		The type of the transport (e.g. <see cref="SoapHttpTransport"/>).
		///		This type must implement <see cref="ISoapTransport"/>.
		///	</param>
		public void AddTransport(string scheme, Type transport)
		{
			// Building the entry also creates the transport through its public parameterless
			// constructor. A type that cannot be built throws ConfigurationErrorsException here
			// rather than on first use.
			if (scheme == null)
			{
				throw new ArgumentNullException("scheme");
			}
			if (transport == null)
			{
				throw new ArgumentNullException("transport");
			}
			((MessagingTransportsCollection)this[this.transports]).Add(new MessagingTransportConfiguration(scheme, transport.AssemblyQualifiedName));
		}

		/// <summary>
		/// Returns the instance created when the matching entry was read or added, or null when no
		/// entry has this scheme.
		/// </summary>
		public ISoapTransport GetTransport(string scheme)
		{
			// Schemes are matched with string equality, so the match is ordinal and
			// case-sensitive.
			return ((MessagingTransportsCollection)this[this.transports]).FindTransport(scheme);
		}

		/// <summary>
		/// Scheme names compared against the "scheme" attribute; they must match its text exactly.
		/// </summary>
		public static class Schemes
		{
			public const string HTTP = "http";
			public const string HTTPS = "https";
			public const string SOAPTCP = "soap.tcp";
			public const string ASPNET = "aspnet";
		}
	}
}
