/*
 * Holds the transportHosts settings: a schema string attribute plus two child elements, ip and
 * name. Each child's text is read through ValueAttributeElement.GetValue.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
	using System.Configuration;
    using Microsoft.Web.Services3.Configuration;

    public class TransportHosts : ConfigurationElement
    {
        /// <summary>
        /// Defaults to "http" when the attribute is omitted.
        /// </summary>
        private ConfigurationProperty schema = new ConfigurationProperty("schema", typeof(string), "http", ConfigurationPropertyOptions.None);

        private ConfigurationProperty ip = new ConfigurationProperty("ip", typeof(ValueAttributeElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty name = new ConfigurationProperty("name", typeof(ValueAttributeElement), null, ConfigurationPropertyOptions.None);

        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();

        public TransportHosts()
        {
            this._properties.Add(this.schema);
            this._properties.Add(this.ip);
            this._properties.Add(this.name);
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }

        /// <summary>
        /// Returns the schema attribute as a plain string.
        /// </summary>
        internal string GetSecondRawValue()
        {
            return (string) base[this.schema];
        }

        /// <summary>
        /// Returns the value of the ip child element.
        /// </summary>
        internal string GetFirstValue()
        {
            return ((ValueAttributeElement)base[this.ip]).GetValue();
        }

        /// <summary>
        /// Returns the value of the name child element. Like GetFirstValue, it relies on the
        /// configuration system supplying an element instance even when the child is absent.
        /// </summary>
        internal string GetSecondValue()
        {
            return ((ValueAttributeElement)base[this.name]).GetValue();
        }
    }
}
