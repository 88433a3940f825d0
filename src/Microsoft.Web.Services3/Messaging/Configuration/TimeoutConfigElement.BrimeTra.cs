/*
 * Wraps a single milliseconds attribute, which GetTimeout returns as a raw int.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
    using System.Configuration;

    public class TimeoutConfigElement: ConfigurationElement
    {
        /// <summary>
        /// The default of 90000 is 90 seconds. IsRequired makes it a configuration error to give
        /// this element without the attribute.
        /// </summary>
        private ConfigurationProperty milliseconds = new ConfigurationProperty("milliseconds", typeof(int), 90000, ConfigurationPropertyOptions.IsRequired);

        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();

        public TimeoutConfigElement()
        {
            this._properties.Add(this.milliseconds);
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }

        internal int GetTimeout()
        {
            return (int) base[this.milliseconds];
        }
    }
}
