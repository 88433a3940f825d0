/*
 * Reads the MTOM settings element and returns each value already typed. Every attribute is
 * optional and falls back to its default when omitted.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
    using System.ComponentModel;
    using System.Configuration;
   

    public class MtomConfigElement : ConfigurationElement
    {
        /// <summary>
        /// EnumConverter turns the attribute text into an enum member. When the attributes are
        /// omitted, sending defaults to MtomSendMode.Off and receiving to MtomReceiveMode.Optional.
        /// </summary>
        private ConfigurationProperty sendMode = new ConfigurationProperty("sendMode", typeof(MtomSendMode), MtomSendMode.Off, new EnumConverter(typeof(MtomSendMode)), null, ConfigurationPropertyOptions.None);

        private ConfigurationProperty receiveMode = new ConfigurationProperty("receiveMode", typeof(MtomReceiveMode), MtomReceiveMode.Optional, new EnumConverter(typeof(MtomReceiveMode)), null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// When omitted, requireSoapEnvelopeFirst is true and maxMimeParts is 64.
        /// </summary>
        private ConfigurationProperty requireSoapEnvelopeFirst = new ConfigurationProperty("requireSoapEnvelopeFirst",typeof(bool), true, ConfigurationPropertyOptions.None);

        private ConfigurationProperty maxMimeParts = new ConfigurationProperty("maxMimeParts", typeof(int), 64, ConfigurationPropertyOptions.None);
             
        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();
                
        public MtomConfigElement()
        {
            this._properties.Add(this.sendMode);
            this._properties.Add(this.receiveMode);
            this._properties.Add(this.requireSoapEnvelopeFirst);
            this._properties.Add(this.maxMimeParts);
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return this._properties; }
        }

        /// <summary>
        /// Each getter casts the stored value straight to its declared type. The cast holds because
        /// each property was declared with that type and given a default of that type.
        /// </summary>
        internal MtomReceiveMode GetReceiveMode()
        {
            return (MtomReceiveMode)base[this.receiveMode];
        }

        internal MtomSendMode GetSendMode()
        {
            return (MtomSendMode)base[this.sendMode];
        }

        internal bool GetRequireSoapEnvelopeFirst()
        {
            return (bool)base[this.requireSoapEnvelopeFirst];
        }

        internal int GetMaxMimeParts()
        {
            return (int)base[this.maxMimeParts];
        }
    }
}
