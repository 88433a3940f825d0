/*
 * Holds a pair of connection limits, maxClient and maxServer, and each defaults to 16 when
 * omitted.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
    using System.Configuration;

    public class TransportConnectionLimit : ConfigurationElement
    {
        private ConfigurationProperty maxClient = new ConfigurationProperty("maxClient", typeof(int), 16, ConfigurationPropertyOptions.None);

        private ConfigurationProperty maxServer = new ConfigurationProperty("maxServer", typeof(int), 16, ConfigurationPropertyOptions.None);

        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();

        public TransportConnectionLimit()
        {
            this._properties.Add(this.maxClient);
            this._properties.Add(this.maxServer);
        }

        /// <summary>
        /// The configuration system validates and stores both attributes through this collection.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }
    }
}
