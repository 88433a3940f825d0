/*
 * Exposes the messaging settings as typed values. Each getter reads its child element through the
 * base indexer and converts the raw setting, such as seconds into a TimeSpan or kilobytes into
 * bytes. The constructor registers all five properties in _properties, and the configuration
 * system reads and populates only the properties that Properties returns. Transports live in a
 * collection keyed by scheme: AddTransport appends an entry built from a type's assembly-qualified
 * name, and GetTransport looks an entry up by scheme.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
    using System;
    using System.Configuration;

    public class MessagingConfiguration: ConfigurationElement
    {
        /// <summary>
        /// Schemes are compared with exact, case-sensitive string equality during transport lookup,
        /// so configured text must match these values exactly.
        /// </summary>
        public static class Schemes
        {
            public const string HTTP = "http";
            public const string HTTPS = "https";
            public const string SOAPTCP = "soap.tcp";
            public const string ASPNET = "aspnet";
        }

        /// <summary>
        /// None of these properties has a default value. For element-typed properties, the
        /// configuration system supplies an empty element when one is absent, so the getters read
        /// that type's own defaults.
        /// </summary>
        private ConfigurationProperty allowRedirectedResponses = new ConfigurationProperty("allowRedirectedResponses", typeof(AllowRedirectedResponseConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty executionTimeout = new ConfigurationProperty("executionTimeout", typeof(ExecutionTimeoutConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty maxMessageLength = new ConfigurationProperty("maxMessageLengthInKilobytes", typeof(MaxMessageLengthConfigElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty transports = new ConfigurationProperty("transports", typeof(MessagingTransportsCollection), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty mtom = new ConfigurationProperty("mtom", typeof(MtomConfigElement), null, ConfigurationPropertyOptions.None);
                
        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();

        public MessagingConfiguration()
        {
            this._properties.Add(this.allowRedirectedResponses);
            this._properties.Add(this.executionTimeout);
            this._properties.Add(this.maxMessageLength);
            this._properties.Add(this.transports);
            this._properties.Add(this.mtom);
        }

        /// <summary>
        /// This collection tells the configuration system which attributes and child elements are
        /// allowed and where their values go.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }

        public bool AllowRedirectedResponses
        {
            get
            {
                AllowRedirectedResponseConfigElement e = (AllowRedirectedResponseConfigElement) base[this.allowRedirectedResponses];
                return e.GetAllow();
            }
        }

        public TimeSpan ExecutionTimeout
        {
            get
            {
                ExecutionTimeoutConfigElement e = (ExecutionTimeoutConfigElement) base[this.executionTimeout];
                return TimeSpan.FromSeconds(e.GetSeconds());
            }
        }

        /// <summary>
        /// Kilobytes become bytes by a left shift of 10 bits, which multiplies by 1024, so 64 gives
        /// 65536. The value -1 is returned unshifted instead of becoming -1024, so callers can
        /// still test for -1.
        /// </summary>
        public int MaxMessageLengthInBytes
        {
            get
            {
                MaxMessageLengthConfigElement e =(MaxMessageLengthConfigElement) base[this.maxMessageLength];
                int len = e.GetKilobytesMax();
                return len==-1 ? -1 : len<<10;
            }
        }

        public bool MtomRequireSoapEnvelopeFirst
        {
            get
            {
                MtomConfigElement e = (MtomConfigElement)base[this.mtom];
                return e.GetRequireSoapEnvelopeFirst();
            }
        }


        public int MtomMaxMimeParts
        {
            get
            {
                MtomConfigElement e = (MtomConfigElement)base[this.mtom];
                return e.GetMaxMimeParts();
            }
        }

        public MtomReceiveMode MtomReceiveMode
        {
            get
            {
                MtomConfigElement e = (MtomConfigElement)base[this.mtom];
                return e.GetReceiveMode();
            }
        }

        public MtomSendMode MtomSendMode
        {
            get
            {
                MtomConfigElement e = (MtomConfigElement)base[this.mtom];
                return e.GetSendMode();
            }
        }

        /// <summary>
        /// The transport is stored by its assembly-qualified name and instantiated at once by the
        /// new entry's constructor. A type without a public parameterless constructor, or one that
        /// does not implement ISoapTransport, throws here.
        /// </summary>
        public void AddTransport(string scheme, Type transport)
        {
            if (scheme == null)
            {
                throw new ArgumentNullException("scheme");
            }
            if (transport == null)
            {
                throw new ArgumentNullException("transport");
            }

            ((MessagingTransportsCollection)base[this.transports]).Add(new MessagingTransportConfiguration(scheme, transport.AssemblyQualifiedName));
        }

        /// <summary>
        /// Returns the instance cached on the first entry whose scheme matches, or null when no
        /// entry matches.
        /// </summary>
        public ISoapTransport GetTransport(string scheme)
        {
            return ((MessagingTransportsCollection) base[this.transports]).FindTransport(scheme);
        }
    }
}
