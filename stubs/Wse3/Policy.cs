// Stands in for WSE 3.0 (Microsoft.Web.Services3.Design): a policy is an ordered list of assertions that make the pipeline's filters.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3.Design
{
    public class Policy
    {
        private readonly Collection<PolicyAssertion> assertions = new Collection<PolicyAssertion>();
        public Collection<PolicyAssertion> Assertions { get { return assertions; } }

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
    }

    /// <summary>The named policies a [Policy("name")] attribute refers to (WSE read them from its policy file; here they are added in code).</summary>
    public sealed class Policies : Dictionary<string, Policy>
    {
        private static readonly Policies defaultPolicies = new Policies();
        public static Policies Default { get { return defaultPolicies; } }
    }

    public abstract class SecurityPolicyAssertion : PolicyAssertion
    {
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
