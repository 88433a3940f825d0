// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging.SoapReceiver and its helpers): a port that receives SOAP messages for a
// type. It runs its input pipeline over a message, lets the receiver read the headers, routes the message to the method that answers
// it and invokes it; the answer goes through the output pipeline. Invocation is by reflection, serialization by XmlSerializer.
using System;
using System.Reflection;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Web.Services3.Messaging
{
    public abstract class SoapReceiver : SoapPort
    {
        private readonly Type type;
        private ActorInfo typeInfo;

        protected SoapReceiver(Type type) { this.type = type; }

        public Type TargetType { get { return GetTargetType(); } }
        protected virtual Type GetTargetType() { return type; }
        internal virtual ActorInfo CreateTypeInfo() { return new ActorInfo(GetTargetType()); }
        internal ActorInfo GetTypeInfo() { return typeInfo ?? (typeInfo = CreateTypeInfo()); }

        /// <summary>The WSDL of the receiver at a location.</summary>
        protected abstract ServiceDescription GetDescription(Uri location);
        /// <summary>Reads the headers of a request before it is routed.</summary>
        protected virtual void ProcessMessageHeaders(SoapEnvelope message) { }
        protected abstract SoapMethodInvoker RouteRequest(SoapEnvelope request);

        /// <summary>Runs the input pipeline; the method it names for the message is kept in the message state.</summary>
        protected override bool FilterMessage(SoapEnvelope envelope)
        {
            if (Pipeline == null) return true;
            System.Web.Services.Protocols.SoapServerMethod method = Pipeline.ProcessInputMessage(envelope);
            if (method != null) envelope.Context.MessageState.Set(method);
            return true;
        }

        /// <summary>Receives a message: filters it, routes it and invokes its method; the answer (null for a one-way method) has been
        /// through the output pipeline.</summary>
        public SoapEnvelope ProcessMessage(SoapEnvelope message)
        {
            if (message == null) throw new ArgumentNullException("message");
            if (!FilterMessage(message)) return null;
            ProcessMessageHeaders(message);
            SoapMethodInvoker invoker = RouteRequest(message);
            if (invoker.OneWay) { invoker.InvokeBackground(message); return null; }
            SoapEnvelope response = invoker.Invoke(message);
            if (response != null && Pipeline != null) Pipeline.ProcessOutputMessage(response);
            return response;
        }
    }

    /// <summary>Invokes a method of the receiver itself: its parameter is the message, or the address it was sent to; what it returns
    /// is the answer's body.</summary>
    internal sealed class SoapServiceMethodInvoker : SoapMethodInvoker
    {
        private readonly object target;
        private readonly MethodInfo method;

        public SoapServiceMethodInvoker(object target, MethodInfo method)
        {
            if (target == null) throw new ArgumentNullException("target");
            if (method == null) throw new ArgumentNullException("method");
            this.target = target; this.method = method;
        }

        public override bool OneWay { get { return method.ReturnType == typeof(void); } }

        public override SoapEnvelope Invoke(SoapEnvelope message)
        {
            if (message == null) throw new ArgumentNullException("message");
            ParameterInfo[] ps = method.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = ps[i].ParameterType == typeof(Uri) ? (object)(Uri)message.Context.Addressing.To : message;
            object result = method.Invoke(target, args);
            if (result == null || result is SoapEnvelope) return (SoapEnvelope)result;
            SoapEnvelope response = new SoapEnvelope(message.SoapVersion);
            response.Context.Addressing.SetResponseHeaders(message.Context.Addressing);
            using (XmlWriter w = response.GetBodyWriter()) new XmlSerializer(result.GetType()).Serialize(w, result);
            return response;
        }
    }

    /// <summary>The SOAP binding transport URI of the transport configured for an address's scheme.</summary>
    internal static class TransportFilter
    {
        public static string GetTransportFor(Uri location)
        {
            if (location == null) throw new ArgumentNullException("location");
            ISoapTransport transport = SoapTransport.GetTransport(location.Scheme);
            if (transport == null) throw new InvalidOperationException("No transport is configured for the scheme " + location.Scheme + ".");
            return transport.SoapBindingTransportUri;
        }
    }
}
