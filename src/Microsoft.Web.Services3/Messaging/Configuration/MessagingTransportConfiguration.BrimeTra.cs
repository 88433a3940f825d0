/*
 * Describes one configured transport, keyed by scheme, and turns its type setting into a live
 * ISoapTransport that is created once and cached. Entries read from configuration use the
 * parameterless constructor and get their transport in PostDeserialize, which passes the element's
 * configuration record to a constructor taking an XmlNodeList. Entries added in code use the
 * internal constructor, which builds the transport through the type's parameterless constructor.
 * GetInstance resolves the type, falling back to a built-in transport for known schemes when no
 * type is given. It then checks that the type implements ISoapTransport and invokes the matching
 * public constructor.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
	using System;
	using System.Configuration;
	using System.Reflection;
    using System.Xml;
    using Microsoft.Web.Services3.Configuration;

    public class MessagingTransportConfiguration: ConfigElementInterceptor
    {
        /// <summary>
        /// Scheme is the key attribute that identifies this entry in the collection, and it
        /// defaults to the empty string.
        /// </summary>
        private ConfigurationProperty scheme = new ConfigurationProperty("scheme", typeof(string), string.Empty, ConfigurationPropertyOptions.IsKey);

        /// <summary>
        /// The null default lets GetInstance detect an omitted type attribute and choose a
        /// transport from the scheme instead.
        /// </summary>
        private ConfigurationProperty type = new ConfigurationProperty("type", typeof(string), null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// Both enabled and useKeepAlive default to an element created with true, so both read as
        /// on when they are not configured.
        /// </summary>
        private ConfigurationProperty enabled = new ConfigurationProperty("enabled", typeof(EnabledAttributeElement), new EnabledAttributeElement(true), ConfigurationPropertyOptions.None);

        private ConfigurationProperty defaultport = new ConfigurationProperty("defaultport", typeof(DefaultPortConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty idleTimeout = new ConfigurationProperty("idleTimeout", typeof(IdleTimeoutConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty receiveTimeout = new ConfigurationProperty("receiveTimeout", typeof(TimeoutConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty sendTimeout = new ConfigurationProperty("sendTimeout", typeof(TimeoutConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty useKeepAlive = new ConfigurationProperty("useKeepAlive", typeof(EnabledAttributeElement), new EnabledAttributeElement(true), ConfigurationPropertyOptions.None);

        private ConfigurationProperty connectionLimit = new ConfigurationProperty("connectionLimit", typeof(TransportConnectionLimit), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty transportHosts = new ConfigurationProperty("transportHosts", typeof(TransportHosts), null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// The transport is built once per entry. Every GetTransportInstance call returns this same
        /// object, so all lookups of the scheme share it.
        /// </summary>
        private ISoapTransport transport;

        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();

        public MessagingTransportConfiguration()
        {
            this._properties.Add(this.scheme);
            this._properties.Add(this.type);
            this._properties.Add(this.enabled);
            this._properties.Add(this.defaultport);
            this._properties.Add(this.idleTimeout);
            this._properties.Add(this.receiveTimeout);
            this._properties.Add(this.sendTimeout);
            this._properties.Add(this.useKeepAlive);
            this._properties.Add(this.connectionLimit);
            this._properties.Add(this.transportHosts);
        }

        /// <summary>
        /// The field initializers have already created scheme and type properties. They are
        /// replaced here by properties whose defaults are the arguments, so base[] returns those
        /// values without any configured attribute. All properties are registered before
        /// GetInstance runs, because GetScheme and GetTypeName read through them.
        /// </summary>
        internal MessagingTransportConfiguration(string scheme, string type)
        {
            this.scheme = new ConfigurationProperty("scheme", typeof(string), scheme, ConfigurationPropertyOptions.IsKey);
            this.type = new ConfigurationProperty("type", typeof(string), type, ConfigurationPropertyOptions.None);
            this._properties.Add(this.scheme);
            this._properties.Add(this.type);
            this._properties.Add(this.enabled);
            this._properties.Add(this.defaultport);
            this._properties.Add(this.idleTimeout);
            this._properties.Add(this.receiveTimeout);
            this._properties.Add(this.sendTimeout);
            this._properties.Add(this.useKeepAlive);
            this._properties.Add(this.connectionLimit);
            this._properties.Add(this.transportHosts);
            // Passing a null record selects the public parameterless constructor.
            this.transport = GetInstance(this.GetTypeName(), null);
        }

		
        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }

        /// <summary>
        /// Runs after the element has been read from configuration. The record from
        /// GetConfigurationRecord is passed on, so the transport is built through its XmlNodeList
        /// constructor.
        /// </summary>
        protected override void PostDeserialize()
        {
            this.transport = GetInstance(this.GetTypeName(), GetConfigurationRecord());
        }

        internal string GetScheme()
        {
            return (string)base[this.scheme];
        }

        internal string GetTypeName()
        {
            return (string)base[this.type];
        }

        internal ISoapTransport GetTransportInstance()
        {
            return this.transport;
        }

        /// <summary>
        /// With no type name, "http" and "https" both map to SoapHttpTransport, and a scheme equal
        /// to SoapTcpTransport.UriScheme maps to SoapTcpTransport. Any other scheme throws a
        /// missing-attribute error. For example, scheme "https" with no type attribute yields a new
        /// SoapHttpTransport.
        /// </summary>
        private ISoapTransport GetInstance(string type, XmlNodeList record)
        {
            Type instType = null;
            if (type == null)
            {
                if (this.GetScheme() == "http")
                {
                    instType = typeof(SoapHttpTransport);
                }
                else if (this.GetScheme() == "https")
                {
                    instType = typeof(SoapHttpTransport);
                }
                else if (this.GetScheme() == SoapTcpTransport.UriScheme)
                {
                    instType = typeof(SoapTcpTransport);
                }
                else
                {
                    throw new ConfigurationErrorsException(MessageFormatter.GetString("MissingRequiredAttribute", new object[] { "transports", "type" }));
                }
            }
            else
            {
                // If ResolveType yields null, the check below reports the same missing-attribute
                // error as an absent type attribute.
                instType = TransportTypeResolver.ResolveType(type);
            }

            if (instType == null)
            {
                throw new ConfigurationErrorsException(MessageFormatter.GetString("MissingRequiredAttribute", new object[] { "transports", "type" }));
            }

            ConstructorInfo cinfo = null;
            ISoapTransport retVal = null;

            // Types that do not implement ISoapTransport are rejected before any constructor is
            // looked up or run.
            if (SecurityXmlHelper.IsAssignableToAnyInterface(instType, typeof(ISoapTransport)))
            {
                // Only public instance constructors are considered. A null record needs a
                // constructor with no parameters; otherwise the constructor must take exactly one
                // XmlNodeList. If the needed constructor is missing, TransportCtorNotFound is
                // raised.
                if (record == null)
                {
                    cinfo = instType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null);
                    if (cinfo == null)
                    {
                        throw new ConfigurationErrorsException(MessageFormatter.GetString("TransportCtorNotFound", new object[] { instType.FullName }));
                    }
                    retVal = cinfo.Invoke(null) as ISoapTransport;
                }
                else
                {
                    cinfo = instType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(XmlNodeList) }, null);
                    if (cinfo == null)
                    {
                        throw new ConfigurationErrorsException(MessageFormatter.GetString("TransportCtorNotFound", new object[] { instType.FullName }));
                    }
                    retVal = cinfo.Invoke(new object[] { record }) as ISoapTransport;
                }
            }
            else
            {
                throw new ConfigurationErrorsException(MessageFormatter.GetString("TransportTypeNotSupported", new object[] { instType.FullName, typeof(ISoapTransport).FullName }));
            }
            return retVal;
        }
    }
}
