// Stands in for WSE 3.0 (Microsoft.Web.Services3.Configuration, .Security.Configuration): the configuration element bases and
// collections the files' configuration classes derive from, on System.Configuration.
using System;
using System.Configuration;
using System.Xml;

namespace Microsoft.Web.Services3.Configuration
{
    /// <summary>A configuration element that keeps its unknown child elements for the token manager it creates.</summary>
    public abstract class ConfigElementInterceptor : ConfigurationElement
    {
        private XmlDocument holder;
        protected override bool OnDeserializeUnrecognizedElement(string elementName, XmlReader reader)
        {
            if (holder == null) { holder = new XmlDocument(); holder.AppendChild(holder.CreateElement("config")); }
            holder.DocumentElement.AppendChild(holder.ReadNode(reader));
            return true;
        }
        /// <summary>The kept child elements; null when there are none.</summary>
        internal XmlNodeList GetConfigurationNodes() { return holder == null ? null : holder.DocumentElement.ChildNodes; }
        internal XmlNodeList GetConfigNodes() { return GetConfigurationNodes(); }
        internal XmlNodeList GetConfigurationRecord() { return GetConfigurationNodes(); }
    }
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

        /// <summary>Whether an entry of this name is listed.</summary>
        internal bool Contains(string name) { return BaseGet(name) != null; }
    }

    public class KeyExchangeFormatterCollection : FormatterCollection { }

    public class KeyAlgorithmCollection : FormatterCollection
    {
        /// <summary>An algorithm is allowed when the list is empty or names it.</summary>
        internal bool IsAllowed(string algorithm) { return Count == 0 || Contains(algorithm); }
    }
    /// <summary>A &lt;keyInfo&gt; element: the references to a token that its child elements hold.</summary>
    public class KeyInfoConfiguration : ConfigurationElement
    {
        private System.Security.Cryptography.Xml.KeyInfo tokenKeyInfo;
        public System.Security.Cryptography.Xml.KeyInfo TokenKeyInfo { get { return tokenKeyInfo; } }
        protected override void DeserializeElement(XmlReader reader, bool serializeCollectionKey)
        {
            tokenKeyInfo = KeyInfoHelper.LoadXmlKeyInfo((XmlElement)new XmlDocument().ReadNode(reader));
        }
    }
}

namespace Microsoft.Web.Services3.Security.Configuration
{
    /// <summary>Checks x509/@revocationMode: NoCheck, Offline or Online.</summary>
    public class RevocationModeValidation : ConfigurationValidatorBase
    {
        public override bool CanValidate(Type type) { return type == typeof(string); }
        public override void Validate(object value)
        {
            string mode = value as string;
            if (mode != "NoCheck" && mode != "Offline" && mode != "Online")
                throw new ConfigurationErrorsException(MessageFormatter.Format("The revocation mode '{0}' is not valid.", mode));
        }
    }

    public class ReplayDetectionElement : ConfigurationElement { }
    public class RenewalWindowConfigElement : ConfigurationElement { }
    public class GenerationLimitConfigElement : ConfigurationElement { }
    public class OffsetLimitConfigElement : ConfigurationElement { }
    public class LabelConfigElement : ConfigurationElement { }

    /// <summary>&lt;add type="key identifier type" value="type it maps to"/&gt; entries.</summary>
    public class KeyIdentifierMappingCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement() { return new KeyIdentifierMappingElement(); }
        protected override object GetElementKey(ConfigurationElement element) { return ((KeyIdentifierMappingElement)element).Clause; }
        internal KeyIdentifierMappingElement GetClause(string clauseType) { return (KeyIdentifierMappingElement)BaseGet(clauseType); }
    }

    public class KeyIdentifierMappingElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsKey = true, IsRequired = true)]
        internal string Clause { get { return (string)this["type"]; } }
        [ConfigurationProperty("value", IsRequired = true)]
        private string Value { get { return (string)this["value"]; } }
        internal string GetValue() { return Value; }
    }

    public partial class SecurityCryptographyConfiguration
    {
        internal const string ValueAttributeName = "value";
        internal const string BinarySecurityTokenManagerElementName = "binarySecurityTokenManager";
        internal const string BinaryTokenKeyAlgorithmElementName = "keyAlgorithm";
        internal const string BinaryTokenSessionKeyElementName = "sessionKeyAlgorithm";
        internal const string RenewalWindowConfigElementName = "renewalWindow";
        internal const string DefaultBinaryTokenKeyAlgorithm = "RSAOAEP";
        internal const string DefaultBinaryTokenSessionKeyEncryptionAlgorithm = "AES256";
    }
}

namespace Microsoft.Web.Services3
{
    /// <summary>Finds the class a configuration names by its type name.</summary>
    internal static class TransportTypeResolver
    {
        internal static Type ResolveType(string typeName) { return ResolveType(typeName, true); }
        internal static Type ResolveType(string typeName, bool throwOnError) { return Type.GetType(typeName, throwOnError); }
    }
}
