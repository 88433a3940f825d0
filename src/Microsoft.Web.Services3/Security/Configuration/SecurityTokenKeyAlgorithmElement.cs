/*
 * Holds a single required algorithm-name string attribute with a default value and returns it
 * through GetAlgorithmName.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using System.Configuration;

    public class SecurityTokenKeyAlgorithmElement : ConfigurationElement
    {
        /// <summary>
        /// Marked IsRequired, but also given a default value from the resource strings.
        /// </summary>
        private ConfigurationProperty cAlgorithm = new ConfigurationProperty(ResourceStrings.GetString(862035989), typeof(string), ResourceStrings.GetString(862053477), ConfigurationPropertyOptions.IsRequired);
        private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        public SecurityTokenKeyAlgorithmElement()
        {
            this.properties.Add(this.cAlgorithm);
        }

        internal string GetAlgorithmName() => 
            ((string) base[this.cAlgorithm]);

        protected override ConfigurationPropertyCollection Properties =>
            this.properties;
    }
}
