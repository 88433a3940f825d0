// Stand-in for the BrireLio distributor's SOAP service (SalaryDeclarationService), which cannot be had here: a console program
// serving, on 127.0.0.1, every operation of BrimeTra's SalaryDeclarationService proxy, read and written with the proxy's own
// schema classes (XmlSerializer) and secured with the WSE 3.0 stand-ins' MutualCertificate10Assertion. Answers are computed
// from the requests. Usage: BrireLioService.exe <port> <receiver.pfx> <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace BrimeTra.BrireLioService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 3 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: BrireLioService.exe <port> <receiver.pfx> <password>");
                return 2;
            }
            X509Certificate2 receiver = new X509Certificate2(args[1], args[2], X509KeyStorageFlags.Exportable);
            Service service = new Service(receiver);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("BrireLio stand-in service listening on http://127.0.0.1:{0}/ as {1}, {2} operations", port, receiver.Subject, service.Operations);
            while (listener.IsListening) service.Serve(listener.GetContext());
            return 0;
        }
    }

    /// <summary>Gives the receiver certificate read from the .pfx, in place of a store search.</summary>
    internal sealed class CertificateProvider : X509TokenProvider
    {
        private readonly X509SecurityToken token;
        public CertificateProvider(X509Certificate2 certificate)
            : base(StoreLocation.CurrentUser, StoreName.My, certificate.Thumbprint, X509FindType.FindByThumbprint)
        { token = new X509SecurityToken(certificate); }
        public override X509SecurityToken GetToken() { return token; }
    }

    internal sealed class Job
    {
        public string Key, Operation;
        public Dictionary<string, object> Request;
        public List<object> Replies = new List<object>();
    }

    internal sealed class Service
    {
        private readonly string institution;
        private readonly Pipeline signing, encrypting, plain = new Pipeline(null, null);
        private readonly Dictionary<XmlQualifiedName, Operation> operations = new Dictionary<XmlQualifiedName, Operation>();
        private readonly Dictionary<string, Job> jobs = new Dictionary<string, Job>();

        public int Operations { get { return operations.Count; } }

        public Service(X509Certificate2 receiver)
        {
            institution = receiver.GetNameInfo(X509NameType.SimpleName, false);
            signing = CreatePipeline(receiver, false);
            encrypting = CreatePipeline(receiver, true);
            Type proxy = typeof(BrimeTra.BrireLioSvc.SalaryDeclarationService);
            foreach (MethodInfo m in proxy.GetMethods())
            {
                SoapDocumentMethodAttribute a = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(m, typeof(SoapDocumentMethodAttribute));
                if (a == null) continue;
                try { Operation op = new Operation(m, a); operations[op.Request] = op; }
                catch (InvalidOperationException e) { Console.WriteLine("{0} not served: {1}", m.Name, Innermost(e).Message); }
            }
        }

        /// <summary>The service side of the transmitters' mutualCertificate10 policy: signed requests; responses signed with a key
        /// wrapped for the request's signer and with the receiver certificate, and encrypted when the request was; faults neither.</summary>
        private static Pipeline CreatePipeline(X509Certificate2 receiver, bool encrypt)
        {
            MutualCertificate10Assertion a = new MutualCertificate10Assertion { ServiceX509TokenProvider = new CertificateProvider(receiver) };
            a.MessageProtectionOrder = MessageProtectionOrder.SignBeforeEncrypt;
            a.Protection.Request.EncryptBody = a.Protection.Response.EncryptBody = encrypt;
            a.Protection.Fault.SignatureOptions = Microsoft.Web.Services3.Security.SignatureOptions.IncludeNone;
            return new Pipeline(new[] { a.CreateServiceInputFilter(null) }, new[] { a.CreateServiceOutputFilter(null) });
        }

        public void Serve(HttpListenerContext http)
        {
            SoapEnvelope request = new SoapEnvelope(), response;
            Pipeline pipeline = signing;
            string action = null;
            int status = 200;
            try
            {
                request.Load(http.Request.InputStream);
                request.Context.Addressing.Load(request);
                if (request.Header != null && request.Header.SelectSingleNode("*/*[local-name()='EncryptedKey']") != null) pipeline = encrypting;
                else if (request.Header == null || request.Header.SelectSingleNode("*[local-name()='Security']") == null) pipeline = plain;
                pipeline.ProcessInputMessage(request);
                XmlElement call = null;
                foreach (XmlNode n in request.Body.ChildNodes) if (n is XmlElement) { call = (XmlElement)n; break; }
                Operation op;
                if (call == null || !operations.TryGetValue(new XmlQualifiedName(call.LocalName, call.NamespaceURI), out op))
                    throw new SoapException("No operation " + (call == null ? "in the body" : "{" + call.NamespaceURI + "}" + call.LocalName), SoapException.ClientFaultCode);
                if (pipeline == plain && op.Name != "Ping") throw new SoapException("The request is not signed.", SoapException.ClientFaultCode);
                Dictionary<string, object> input;
                try { input = op.Read(call); }
                catch (InvalidOperationException e) { throw new SoapException("The request cannot be read: " + Innermost(e).Message, SoapException.ClientFaultCode); }
                lock (jobs) response = op.Write(Answer(op, input));
                action = (string)request.Context.Addressing.Action;
                action = string.IsNullOrEmpty(action) ? null : action + "Response";
                Console.WriteLine("{0:u} {1}{2}", DateTime.Now, op.Request.Name, pipeline == encrypting ? " (encrypted)" : pipeline == plain ? " (unsigned)" : "");
            }
            catch (Exception e)
            {
                Console.WriteLine("{0:u} fault: {1}", DateTime.Now, e.Message);
                status = 500;
                response = Fault(e);
            }
            byte[] data;
            try
            {
                response.Context.OperationState = request.Context.OperationState;
                if (action != null) response.Context.Addressing.Action = new Microsoft.Web.Services3.Addressing.Action(action);
                response.Context.Addressing.SetMessageID(new MessageID());
                response.Context.Addressing.To = WSAddressing.AnonymousRole;
                pipeline.ProcessOutputMessage(response);
                data = Encoding.UTF8.GetBytes(response.OuterXml);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0:u} fault: {1}", DateTime.Now, e.Message);
                status = 500;
                data = Encoding.UTF8.GetBytes(Fault(e).OuterXml);
            }
            http.Response.StatusCode = status;
            http.Response.ContentType = "text/xml; charset=utf-8";
            http.Response.ContentLength64 = data.Length;
            http.Response.OutputStream.Write(data, 0, data.Length);
            http.Response.Close();
        }

        private static SoapEnvelope Fault(Exception e)
        {
            SoapException s = e as SoapException;
            SoapEnvelope f = new SoapEnvelope();
            f.LoadXml("<soap:Envelope xmlns:soap='" + SoapHelper.Soap11.NamespaceURI + "'><soap:Body><soap:Fault><faultcode/><faultstring/></soap:Fault></soap:Body></soap:Envelope>");
            f.SelectSingleNode("//faultcode").InnerText = "soap:" + (s != null ? s.Code.Name : "Client");
            f.SelectSingleNode("//faultstring").InnerText = new string(e.Message.Where(XmlConvert.IsXmlChar).ToArray());
            return f;
        }

        /// <summary>The operation's outputs, computed from its inputs and the jobs kept.</summary>
        private Dictionary<string, object> Answer(Operation op, Dictionary<string, object> input)
        {
            Dictionary<string, object> output = new Dictionary<string, object>();
            foreach (string name in op.Outputs) output[name] = op.Types[name] == typeof(DateTime) ? DateTime.Now : input.ContainsKey(name) ? input[name] : null;
            output["JobFinished"] = true;
            if (op.Name == "CheckInteroperability")
            {
                decimal first = (decimal)input["FirstOperand"], second = (decimal)input["SecondOperand"];
                output["FirstOperandIsCorrect"] = first == KeyOperand;
                output["AdditionResult"] = first + second;
                output["SubtractionResult"] = first - second;
                output[op.Result] = !string.IsNullOrEmpty(input["UmlautString"] as string);
                return output;
            }
            if (op.Name == "Ping") return output;
            Job job;
            string domain = null;
            if (!input.ContainsKey("JobKey") && !input.Keys.Any(k => k.StartsWith("Domain")))
            {
                job = new Job { Key = Guid.NewGuid().ToString(), Operation = op.Name, Request = input };
                jobs[job.Key] = job;
                output["JobKey"] = job.Key;
            }
            else
            {
                string key = input.ContainsKey("JobKey") ? input["JobKey"] as string : null;
                foreach (KeyValuePair<string, object> p in input)
                    if (key == null && p.Key.StartsWith("Domain") && p.Value != null)
                    {
                        object item = Get(p.Value, "Item");
                        key = item == null ? null : Get(item, "Key") as string;
                        domain = ChoiceName(p.Value).Replace("Identification", "").TrimEnd('-');
                    }
                if (key == null || !jobs.TryGetValue(key, out job))
                    throw new SoapException("No job with the key '" + key + "'.", SoapException.ClientFaultCode);
                foreach (KeyValuePair<string, object> p in input) if (p.Value is Array) job.Replies.Add(p.Value);
            }
            foreach (string name in op.Outputs)
            {
                Type t = op.Types[name];
                if (output[name] != null || t == typeof(string) || !t.IsClass || t.IsArray) continue;
                object value = Activator.CreateInstance(t);
                if (name == op.Result) FillResponseContext(value, input, job);
                else Choose(value, domain ?? "Plausible");
                output[name] = value;
            }
            return output;
        }

        /// <summary>The first operand both transmitters' CheckInteroperability expects the service to accept.</summary>
        private const decimal KeyOperand = 999000000000.00M;

        private void FillResponseContext(object context, Dictionary<string, object> input, Job job)
        {
            object request;
            if (input.TryGetValue("RequestContext", out request) && request != null)
                foreach (PropertyInfo p in context.GetType().GetProperties())
                {
                    PropertyInfo q = request.GetType().GetProperty(p.Name);
                    if (q != null && p.CanWrite && p.PropertyType == q.PropertyType) p.SetValue(context, q.GetValue(request, null), null);
                }
            Set(context, "InstitutionName", institution);
            Set(context, "TransmissionDate", DateTime.Now);
            Set(context, "ResponseID", Guid.NewGuid().ToString());
            Set(context, "DeclarationID", job.Key);
        }

        private static Exception Innermost(Exception e) { while (e.InnerException != null) e = e.InnerException; return e; }
        private static object Get(object o, string name) { PropertyInfo p = o.GetType().GetProperty(name); return p == null ? null : p.GetValue(o, null); }
        private static void Set(object o, string name, object value) { PropertyInfo p = o.GetType().GetProperty(name); if (p != null && p.CanWrite) p.SetValue(o, value, null); }

        /// <summary>The element name of a choice's ItemElementName value.</summary>
        private static string ChoiceName(object o)
        {
            object v = Get(o, "ItemElementName");
            if (v == null) return string.Empty;
            XmlEnumAttribute e = (XmlEnumAttribute)Attribute.GetCustomAttribute(v.GetType().GetField(v.ToString()), typeof(XmlEnumAttribute));
            return e != null ? e.Name : v.ToString();
        }

        /// <summary>Sets a choice's Item to a new instance of the alternative with the given element name, when it has one.</summary>
        private static void Choose(object o, string element)
        {
            PropertyInfo item = o.GetType().GetProperty("Item"), choice = o.GetType().GetProperty("ItemElementName");
            if (item == null) return;
            foreach (XmlElementAttribute x in item.GetCustomAttributes(typeof(XmlElementAttribute), false))
                if (x.ElementName == element && x.Type != null && x.Type.GetConstructor(Type.EmptyTypes) != null)
                {
                    item.SetValue(o, Activator.CreateInstance(x.Type), null);
                    if (choice != null)
                        foreach (FieldInfo f in choice.PropertyType.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            XmlEnumAttribute e = (XmlEnumAttribute)Attribute.GetCustomAttribute(f, typeof(XmlEnumAttribute));
                            if ((e != null ? e.Name : f.Name) == element) choice.SetValue(o, f.GetValue(null), null);
                        }
                    return;
                }
        }
    }

    /// <summary>One operation of the proxy: its request and response wrapper elements, read and written as System.Web.Services
    /// writes and reads them (document/literal, wrapped).</summary>
    internal sealed class Operation
    {
        public readonly string Name, Result;
        public readonly XmlQualifiedName Request, Response;
        public readonly List<string> Inputs = new List<string>(), Outputs = new List<string>();
        public readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();
        private readonly XmlSerializer reader, writer;

        public Operation(MethodInfo m, SoapDocumentMethodAttribute a)
        {
            Name = m.Name;
            List<XmlReflectionMember> inputs = new List<XmlReflectionMember>(), outputs = new List<XmlReflectionMember>();
            if (m.ReturnType != typeof(void))
                outputs.Add(Member(Result = m.Name + "Result", m.ReturnType, new XmlAttributes(m.ReturnTypeCustomAttributes)));
            foreach (ParameterInfo p in m.GetParameters())
            {
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                XmlReflectionMember x = Member(p.Name, t, new XmlAttributes(p));
                if (!p.IsOut) inputs.Add(x);
                if (p.ParameterType.IsByRef) outputs.Add(x);
            }
            Request = new XmlQualifiedName(string.IsNullOrEmpty(a.RequestElementName) ? m.Name : a.RequestElementName, a.RequestNamespace);
            Response = new XmlQualifiedName(string.IsNullOrEmpty(a.ResponseElementName) ? m.Name + "Response" : a.ResponseElementName, a.ResponseNamespace);
            XmlReflectionImporter importer = new XmlReflectionImporter();
            reader = XmlSerializer.FromMappings(new[] { importer.ImportMembersMapping(Request.Name, Request.Namespace, inputs.ToArray(), true) })[0];
            writer = XmlSerializer.FromMappings(new[] { importer.ImportMembersMapping(Response.Name, Response.Namespace, outputs.ToArray(), true) })[0];
            foreach (XmlReflectionMember x in inputs) Inputs.Add(x.MemberName);
            foreach (XmlReflectionMember x in outputs) Outputs.Add(x.MemberName);
        }

        private XmlReflectionMember Member(string name, Type type, XmlAttributes attributes)
        {
            Types[name] = type;
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = attributes };
        }

        public Dictionary<string, object> Read(XmlElement call)
        {
            object[] values = (object[])reader.Deserialize(new XmlNodeReader(call));
            Dictionary<string, object> result = new Dictionary<string, object>();
            for (int i = 0; i < Inputs.Count; i++) result[Inputs[i]] = values[i];
            return result;
        }

        public SoapEnvelope Write(Dictionary<string, object> output)
        {
            object[] values = new object[Outputs.Count];
            for (int i = 0; i < values.Length; i++)
            {
                object v;
                Type t = Types[Outputs[i]];
                values[i] = output.TryGetValue(Outputs[i], out v) && v != null ? v : t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            StringWriter text = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapHelper.Soap11.NamespaceURI);
                w.WriteStartElement("soap", "Body", SoapHelper.Soap11.NamespaceURI);
                writer.Serialize(w, values);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.LoadXml(text.ToString());
            return envelope;
        }
    }
}
