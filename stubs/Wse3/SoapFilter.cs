// Stands in for WSE 3.0 (Microsoft.Web.Services3): a step of the SOAP pipeline and its result.
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3
{
    public abstract class SoapFilter
    {
        public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);

        /// <summary>The filter itself when it is a T.</summary>
        public virtual T GetBehavior<T>() where T : class { return this as T; }

        /// <summary>A trace entry for the diagnostics log: the message and, when given, a copy of the node.</summary>
        public static XmlElement CreateTraceEntry(string name, string message, XmlNode node)
        {
            XmlDocument d = new XmlDocument();
            XmlElement e = d.CreateElement(name ?? "trace");
            e.SetAttribute("message", message);
            if (node != null) e.AppendChild(d.ImportNode(node, true));
            return e;
        }
    }

    public class SoapFilterResult
    {
        public static readonly SoapFilterResult Continue = new SoapFilterResult();
        private readonly bool stop;
        private readonly SoapServerMethod targetMethod;

        public SoapFilterResult() { }
        public SoapFilterResult(SoapServerMethod targetMethod) { this.targetMethod = targetMethod; stop = true; }

        public bool Stop { get { return stop; } }
        public SoapServerMethod TargetMethod { get { return targetMethod; } }
    }

    public interface IPipelineProvider
    {
        Pipeline CreateClientPipeline(PipelineCreationContext context);
        Pipeline CreateServicePipeline(PipelineCreationContext context);
    }
}
