// Stands in for WSE 3.0 (Microsoft.Web.Services3.Design): a policy is an ordered list of assertions that make the pipeline's filters.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3.Design
{
    public class Policy
    {
        private readonly Collection<PolicyAssertion> assertions = new Collection<PolicyAssertion>();
        public Collection<PolicyAssertion> Assertions { get { return assertions; } }
        public Policy() { }
        public Policy(PolicyAssertion[] assertions) { if (assertions != null) foreach (PolicyAssertion a in assertions) this.assertions.Add(a); }

        public Pipeline CreateClientPipeline(PipelineCreationContext context) { return Create(context, true); }
        public Pipeline CreateServicePipeline(PipelineCreationContext context) { return Create(context, false); }

        /// <summary>Output filters run in assertion order; input filters in reverse, as WSE 3.0 does.</summary>
        private Pipeline Create(PipelineCreationContext context, bool client)
        {
            FilterCreationContext fc = new FilterCreationContext(context, this);
            List<SoapFilter> input = new List<SoapFilter>(), output = new List<SoapFilter>();
            foreach (PolicyAssertion a in assertions)
            {
                SoapFilter i = client ? a.CreateClientInputFilter(fc) : a.CreateServiceInputFilter(fc);
                SoapFilter o = client ? a.CreateClientOutputFilter(fc) : a.CreateServiceOutputFilter(fc);
                if (i != null) input.Insert(0, i);
                if (o != null) output.Add(o);
            }
            return new Pipeline(input, output);
        }
    }

    public abstract class PolicyAssertion
    {
        public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);

        /// <summary>Reads the named attribute of the reader's element into value when it is there (enumerations by name).</summary>
        public static void ReadAttribute<T>(System.Xml.XmlReader reader, string name, ref T value)
        {
            string text = reader.GetAttribute(name);
            if (text == null) return;
            value = typeof(T).IsEnum ? (T)System.Enum.Parse(typeof(T), text) : (T)System.Convert.ChangeType(text, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The element names a policy file gives this assertion and what it holds, and their types.</summary>
        public virtual IEnumerable<KeyValuePair<string, System.Type>> GetExtensions() { return new KeyValuePair<string, System.Type>[0]; }
        public virtual void ReadXml(System.Xml.XmlReader reader, IDictionary<string, System.Type> extensions) { throw new System.NotSupportedException(GetType().Name + " has no policy XML form."); }
        public virtual void WriteXml(System.Xml.XmlWriter writer) { throw new System.NotSupportedException(GetType().Name + " has no policy XML form."); }

        /// <summary>A new instance of the type the extensions give for an element name.</summary>
        public static T CreateInstance<T>(string name, IDictionary<string, System.Type> extensions)
        {
            System.Type type;
            if (name == null || extensions == null || !extensions.TryGetValue(name, out type))
                throw new System.InvalidOperationException("The policy names no extension type for the element " + name + ".");
            return (T)System.Activator.CreateInstance(type);
        }
    }

    /// <summary>The named policies a [Policy("name")] attribute refers to (WSE read them from its policy file; here they are added in code).</summary>
    public sealed class Policies : Dictionary<string, Policy>
    {
        private static readonly Policies defaultPolicies = new Policies();
        public static Policies Default { get { return defaultPolicies; } }
    }

    /// <summary>An assertion that secures messages: the protection of each operation's messages and how it is applied.</summary>
    public abstract class SecurityPolicyAssertion : PolicyAssertion
    {
        private readonly EndpointProtectionRequirements protection = new EndpointProtectionRequirements();
        public EndpointProtectionRequirements Protection { get { return protection; } }
        public bool RequireSignatureConfirmation { get; set; }
        public MessageProtectionOrder MessageProtectionOrder { get; set; }
        public bool RequireDerivedKeys { get; set; }
        public int TtlInSeconds { get; set; } = 300;

        protected void ReadAttributes(System.Xml.XmlReader reader)
        {
            bool confirm = RequireSignatureConfirmation, derived = RequireDerivedKeys;
            MessageProtectionOrder order = MessageProtectionOrder;
            int ttl = TtlInSeconds;
            ReadAttribute(reader, "requireSignatureConfirmation", ref confirm);
            ReadAttribute(reader, "messageProtectionOrder", ref order);
            ReadAttribute(reader, "requireDerivedKeys", ref derived);
            ReadAttribute(reader, "ttlInSeconds", ref ttl);
            RequireSignatureConfirmation = confirm; MessageProtectionOrder = order; RequireDerivedKeys = derived; TtlInSeconds = ttl;
        }

        protected void WriteAttributes(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString("requireSignatureConfirmation", System.Xml.XmlConvert.ToString(RequireSignatureConfirmation));
            writer.WriteAttributeString("messageProtectionOrder", MessageProtectionOrder.ToString());
            writer.WriteAttributeString("requireDerivedKeys", System.Xml.XmlConvert.ToString(RequireDerivedKeys));
            writer.WriteAttributeString("ttlInSeconds", System.Xml.XmlConvert.ToString(TtlInSeconds));
        }

        /// <summary>Reads the &lt;protection&gt; elements.</summary>
        protected void ReadElements(System.Xml.XmlReader reader, IDictionary<string, System.Type> extensions) { protection.ReadInnerXml(reader); }
        protected void WriteElements(System.Xml.XmlWriter writer) { protection.WriteInnerXml(writer); }
    }

    public enum MessageProtectionOrder { SignBeforeEncrypt, SignBeforeEncryptAndEncryptSignature, EncryptBeforeSign }
}

namespace Microsoft.Web.Services3.Security
{
    [System.Flags]
    public enum SignatureOptions
    {
        IncludeNone = 0, IncludeAction = 0x1, IncludeFaultTo = 0x2, IncludeFrom = 0x4,
        IncludeMessageId = 0x8, IncludeRelatesTo = 0x10, IncludeReplyTo = 0x20, IncludeTo = 0x40,
        IncludeReferenceProperties = 0x80, IncludeReferenceParameters = 0x100, IncludeTimestamp = 0x200, IncludeSoapBody = 0x400
    }
}
