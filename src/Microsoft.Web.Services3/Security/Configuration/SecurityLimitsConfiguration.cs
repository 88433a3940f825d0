/*
 * Holds three integer security limits: tokens, signed items and encrypted items. Each has a
 * default and a SecurityLimitsValidation validator, and each is exposed as a read-only property.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using Microsoft.Web.Services3;
    using System.Configuration;

    public class SecurityLimitsConfiguration : ConfigurationElement
    {
        /// <summary>
        /// The defaults are 5 encrypted items, 16 signed items and 5 tokens. The validator is given
        /// the same attribute name so its error message can name the offending setting.
        /// </summary>
        private ConfigurationProperty cMaxEncryptedItems = new ConfigurationProperty(ResourceStrings.GetString(862055733), typeof(int), 5, null, new SecurityLimitsValidation(ResourceStrings.GetString(862055733)), ConfigurationPropertyOptions.None);
        private ConfigurationProperty cMaxSignedItems = new ConfigurationProperty(ResourceStrings.GetString(862055722), typeof(int), 0x10, null, new SecurityLimitsValidation(ResourceStrings.GetString(862055722)), ConfigurationPropertyOptions.None);
        private ConfigurationProperty cMaxTokens = new ConfigurationProperty(ResourceStrings.GetString(862055898), typeof(int), 5, null, new SecurityLimitsValidation(ResourceStrings.GetString(862055898)), ConfigurationPropertyOptions.None);
        private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        public SecurityLimitsConfiguration()
        {
            this.properties.Add(this.cMaxTokens);
            this.properties.Add(this.cMaxSignedItems);
            this.properties.Add(this.cMaxEncryptedItems);
        }

        protected override ConfigurationPropertyCollection Properties =>
            this.properties;

        /// <summary>
        /// The base indexer returns the configured value, or the default when the attribute is
        /// absent.
        /// </summary>
        public int MaxTokens =>
            ((int) base[this.cMaxTokens]);

        public int MaxSignedItems =>
            ((int) base[this.cMaxSignedItems]);

        public int MaxEncryptedItems =>
            ((int) base[this.cMaxEncryptedItems]);
    }
}
