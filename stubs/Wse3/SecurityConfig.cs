// Stands in for WSE 3.0 (Microsoft.Web.Services3.Configuration, .Security.Configuration): the configuration element bases and
// collections the files' configuration classes derive from, on System.Configuration.
using System.Configuration;

namespace Microsoft.Web.Services3.Configuration
{
    /// <summary>A configuration element whose owner looks at it once it is read.</summary>
    public abstract class ConfigElementInterceptor : ConfigurationElement { }
}

namespace Microsoft.Web.Services3.Security.Configuration
{
    /// <summary>A list of &lt;add name="..." type="..."/&gt; entries naming algorithm or formatter classes.</summary>
    public class FormatterCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement() { return new FormatterElement(); }
        protected override object GetElementKey(ConfigurationElement element) { return ((FormatterElement)element).Name; }

        private sealed class FormatterElement : ConfigurationElement
        {
            [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
            public string Name { get { return (string)this["name"]; } }
            [ConfigurationProperty("type", IsRequired = true)]
            public string TypeName { get { return (string)this["type"]; } }
        }
    }

    public class KeyExchangeFormatterCollection : FormatterCollection { }
    public class KeyAlgorithmCollection : FormatterCollection { }
    public class KeyInfoConfiguration : ConfigurationElement { }
}
