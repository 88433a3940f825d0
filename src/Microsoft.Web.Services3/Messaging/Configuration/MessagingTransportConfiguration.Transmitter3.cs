using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Microsoft.Web.Services3.Messaging.Configuration
{
	/// <summary>
	/// Provides the settings for the a specific transport scheme.
	/// </summary>
	public class MessagingTransportConfiguration : Microsoft.Web.Services3.Configuration.ConfigElementInterceptor
	{
		/// <summary>
		/// Defines the configuration property for the "scheme" attribute.
		/// </summary>
		private ConfigurationProperty transport = new ConfigurationProperty("scheme", typeof(string), string.Empty, ConfigurationPropertyOptions.IsKey);
		/// <summary>
		/// Defines the configuration property for the "type" attribute.
		/// </summary>
		private ConfigurationProperty type = 
			new ConfigurationProperty("type", typeof(string), null, ConfigurationPropertyOptions.None);
		
		/// <summary>
		/// Defines the configuration property for the "enabled" element.
		/// </summary>
		private ConfigurationProperty enabled = new ConfigurationProperty("enabled", typeof(Microsoft.Web.Services3.Configuration.EnabledAttributeElement), new Microsoft.Web.Services3.Configuration.EnabledAttributeElement(true), ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "defaultPort" element.
		/// </summary>
		private ConfigurationProperty defaultPort = new ConfigurationProperty("defaultPort", typeof(DefaultPortConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "idleTimeoutInSeconds" element.
		/// </summary>
		private ConfigurationProperty idleTimeout = 
			new ConfigurationProperty("idleTimeoutInSeconds", typeof(IdleTimeoutConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "sendTimeoutInSeconds" element.
		/// </summary>
		private ConfigurationProperty sendTimeout = 
			new ConfigurationProperty("sendTimeoutInSeconds", typeof(TimeoutConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "receiveTimeoutInSeconds" element.
		/// </summary>
		private ConfigurationProperty clientTimeout = 
			new ConfigurationProperty("receiveTimeoutInSeconds", typeof(TimeoutConfigElement), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "reuse" element.
		/// </summary>
		private ConfigurationProperty reuse = 
			new ConfigurationProperty("reuse", typeof(Microsoft.Web.Services3.Configuration.EnabledAttributeElement), new Microsoft.Web.Services3.Configuration.EnabledAttributeElement(true), ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "connectionLimit" element.
		/// </summary>
		private ConfigurationProperty connectionLimit = new ConfigurationProperty("connectionLimit", typeof(TransportConnectionLimit), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "hosts" element.
		/// </summary>
		private ConfigurationProperty transportHosts = new ConfigurationProperty("hosts", typeof(TransportHosts), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Contains a collection of configuration properties.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();
		/// <summary>
		/// Set by the internal constructor or by PostDeserialize; it stays null until one of them
		/// runs.
		/// </summary>
		private ISoapTransport currentTransport;

		/// <summary> 
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public MessagingTransportConfiguration()
		{
			// The collection's CreateNewElement uses this constructor while the file is being
			// read. No transport is built yet because scheme and type are still unset.
			properties.Add(this.transport);
			properties.Add(this.type);
			properties.Add(this.enabled);
			properties.Add(this.defaultPort);
			properties.Add(this.idleTimeout);
			properties.Add(this.sendTimeout);
			properties.Add(this.clientTimeout);
			properties.Add(this.reuse);
			properties.Add(this.connectionLimit);
			properties.Add(this.transportHosts);
		}

		internal MessagingTransportConfiguration(string scheme, string type)
		{
			// The scheme and type are supplied as the default values of fresh properties, so the
			// element reports them without being read from a file. The fields are replaced before
			// any Add, so the collection holds these properties and not the initializer ones.
			this.transport = new ConfigurationProperty("scheme", typeof(string), scheme, ConfigurationPropertyOptions.IsKey);
			this.type = new ConfigurationProperty("type", typeof(string), type, ConfigurationPropertyOptions.None);
			properties.Add(this.transport);
			properties.Add(this.type);
			properties.Add(this.enabled);
			properties.Add(this.defaultPort);
			properties.Add(this.idleTimeout);
			properties.Add(this.sendTimeout);
			properties.Add(this.clientTimeout);
			properties.Add(this.reuse);
			properties.Add(this.connectionLimit);
			properties.Add(this.transportHosts);
			// This must follow the Adds because GetTypeName reads through the indexer. Passing no
			// XML makes the transport use its parameterless constructor.
			this.currentTransport = CreateTransportInstance(this.GetTypeName(), null);
		}

		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}

		protected override void PostDeserialize()
		{
			// Runs after the attributes and child elements are read, so scheme and type are
			// available. The element's raw XML goes to the transport's XmlNodeList constructor.
			this.currentTransport = CreateTransportInstance(this.GetTypeName(), this.GetRawXml());
		}

		/// <summary>
		/// Gets the <see cref="String"/> value of the "scheme" attribute.
		/// </summary>
		internal string GetScheme()
		{
			return (string)this[this.transport];
		}
		
		/// <summary>
		/// Gets the <see cref="String"/> value of the "type" attribute.
		/// </summary>
		internal string GetTypeName()
		{
			return (string)this[this.type];
		}
		
		/// <summary>
		/// Gets the instance of the current <see cref="ISoapTransport"/> which is
		/// being configured.
		/// </summary>
		internal ISoapTransport GetSoapTransport()
		{
			return this.currentTransport;
		}

		/// <summary>
		/// Without a "type" attribute the class is chosen from the scheme. Both http and https map
		/// to SoapHttpTransport and soap.tcp maps to SoapTcpTransport. Any other scheme throws.
		/// </summary>
		private ISoapTransport CreateTransportInstance(string type, XmlNodeList xmlNode)
		{
			Type transportType = null;
			if (type == null)
			{
				if (this.GetScheme() == Uri.UriSchemeHttp)
				{
					transportType = typeof(SoapHttpTransport);
				}
				else if (this.GetScheme() == Uri.UriSchemeHttps)
				{
					transportType = typeof(SoapHttpTransport);
				}
				else if (this.GetScheme() == SoapTcpTransport.UriScheme)
				{
					transportType = typeof(SoapTcpTransport);
				}
				else
					throw new ConfigurationErrorsException(LocalizedStrings.GetFormattedString("MissingAttributeConfigurationError", new object[] { "transports", "type" }));
			}
			else
				transportType = TransportResolver.ResolveType(type);

			// A null result from ResolveType is reported as the same missing "type" error.
			if (transportType == null)
				throw new ConfigurationErrorsException(LocalizedStrings.GetFormattedString("MissingAttributeConfigurationError", new object[] { "transports", "type" }));

			System.Reflection.ConstructorInfo constructor = null;
			ISoapTransport trans = null;
			// A type that does not implement ISoapTransport is rejected before any of its
			// constructors runs.
			if (SecurityXmlHelper.ImplementsInterface(transportType, typeof(ISoapTransport)))
			{
				if (xmlNode == null)
				{
                    // With no XML, a public parameterless instance constructor is required.
                    constructor = transportType.GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[0], null);
					if (constructor == null)
						throw new ConfigurationErrorsException(LocalizedStrings.GetFormattedString("EmptyConstructorExpectedConfigurationError", new object[] { transportType.FullName }));
					trans = constructor.Invoke(null) as ISoapTransport;
				}
				else
				{
                    // With XML, a public constructor taking exactly one XmlNodeList is required. A
                    // type with only a parameterless constructor throws here.
                    constructor = transportType.GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new Type[]{typeof(XmlNodeList)}, null);
					if (constructor == null)
						throw new ConfigurationErrorsException(LocalizedStrings.GetFormattedString("EmptyConstructorExpectedConfigurationError", new object[] { transportType.FullName }));

					trans = constructor.Invoke(new object[]{xmlNode}) as ISoapTransport;
				}
			}
			else
				throw new ConfigurationErrorsException(LocalizedStrings.GetFormattedString("SuperClassExpectedForConfigurationError", new object[] { transportType.FullName, typeof(ISoapTransport).FullName }));
			return trans;
		}
	}
}
