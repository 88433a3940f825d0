// Stand-in for the BrireLio distributor's SOAP service (SalaryDeclarationService), which cannot be had here: a console program
// serving, on 127.0.0.1, every operation of BrimeTra's SalaryDeclarationService proxy, read and written with the proxy's own
// schema classes (XmlSerializer) and secured with the WSE 3.0 stand-ins' MutualCertificate10Assertion. Answers are computed
// from the requests. Usage: BrireLioService.exe <port> <receiver.pfx> <password> [<folder>]: with a folder, each job's request
// is also written there as the service keeps it (<job key>.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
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
            if (args.Length < 3 || args.Length > 4 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: BrireLioService.exe <port> <receiver.pfx> <password> [<folder>]");
                return 2;
            }
            X509Certificate2 receiver = new X509Certificate2(args[1], args[2], X509KeyStorageFlags.Exportable);
            Service service = new Service(receiver, args.Length == 4 ? args[3] : null);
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
        public List<Entry> Entries = new List<Entry>();
    }

    /// <summary>The key and password under which a job's result for one addressee (an institution the job addresses, or the
    /// distributor) is asked for, and the dialog messages replied to it.</summary>
    internal sealed class Entry
    {
        public Job Job;
        public string Domain, InstitutionIDRef, Key, Password;
        public List<object> Replies = new List<object>();
    }

    internal sealed class Service
    {
        private readonly string institution, folder;
        private readonly Pipeline signing, encrypting, plain = new Pipeline(null, null);
        private readonly Dictionary<XmlQualifiedName, Operation> operations = new Dictionary<XmlQualifiedName, Operation>();
        private readonly Dictionary<string, Job> jobs = new Dictionary<string, Job>();
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        private readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        public int Operations { get { return operations.Count; } }

        public Service(X509Certificate2 receiver, string folder)
        {
            this.folder = folder;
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
                try { lock (jobs) response = op.Write(Answer(op, input)); }
                catch (InvalidOperationException e) { throw new SoapException("The answer cannot be written: " + Innermost(e).Message, SoapException.ServerFaultCode); }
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
            Entry entry = null;
            if (!input.ContainsKey("JobKey") && !input.Keys.Any(k => k.StartsWith("Domain")))
            {
                job = new Job { Key = Guid.NewGuid().ToString(), Operation = op.Name, Request = input };
                jobs[job.Key] = job;
                output["JobKey"] = job.Key;
                if (folder != null) op.Save(input, Path.Combine(folder, job.Key + ".xml"));
                foreach (object v in input.Values) if (v != null && Get(v, "Addressees") != null) AddEntries(job, Get(v, "Addressees"));
                AddEntry(job, "Distributor", null);
            }
            else if (input.ContainsKey("JobKey"))
            {
                string key = input["JobKey"] as string;
                if (key == null || !jobs.TryGetValue(key, out job))
                    throw new SoapException("No job with the key '" + key + "'.", SoapException.ClientFaultCode);
            }
            else
            {
                entry = Identified(input.First(p => p.Key.StartsWith("Domain")).Value);
                job = entry.Job;
                foreach (KeyValuePair<string, object> p in input) if (p.Value is Array) entry.Replies.AddRange(((Array)p.Value).Cast<object>());
            }
            foreach (string name in op.Outputs)
            {
                Type t = op.Types[name];
                if (output[name] != null || t == typeof(string) || !t.IsClass || t.IsArray) continue;
                object value = Activator.CreateInstance(t);
                if (name == op.Result) FillResponseContext(value, input, job);
                else if (entry == null) { Choose(value, "Plausible"); FillJobState(Get(value, "Item"), job); }
                else FillResult(value, entry);
                output[name] = value;
            }
            return output;
        }

        /// <summary>An entry for each institution the job's Addressees name (by institutionIDRef).</summary>
        private void AddEntries(Job job, object addressees)
        {
            foreach (PropertyInfo p in addressees.GetType().GetProperties())
            {
                Array institutions = p.GetValue(addressees, null) as Array;
                if (institutions == null) continue;
                XmlElementAttribute x = (XmlElementAttribute)Attribute.GetCustomAttribute(p, typeof(XmlElementAttribute));
                foreach (object institution in institutions)
                {
                    string reference = Get(institution, "institutionIDRef") as string;
                    foreach (PropertyInfo a in institution.GetType().GetProperties())
                        if (a.PropertyType == typeof(XmlAttribute[]) && a.GetValue(institution, null) != null)
                            foreach (XmlAttribute attribute in (XmlAttribute[])a.GetValue(institution, null))
                                if (attribute.LocalName == "institutionIDRef") reference = attribute.Value;
                    if (reference != null) AddEntry(job, x != null && !string.IsNullOrEmpty(x.ElementName) ? x.ElementName : p.Name, reference);
                }
            }
        }

        private void AddEntry(Job job, string domain, string institutionIDRef)
        {
            byte[] password = new byte[18];
            random.GetBytes(password);
            Entry entry = new Entry { Job = job, Domain = domain, InstitutionIDRef = institutionIDRef, Key = Guid.NewGuid().ToString(), Password = Convert.ToBase64String(password) };
            job.Entries.Add(entry);
            entries[entry.Key] = entry;
        }

        /// <summary>The entry a domain identification's Key and Password name; the distributor's is asked for as the statistic.</summary>
        private Entry Identified(object domain)
        {
            object item = domain == null ? null : Get(domain, "Item");
            string key = item == null ? null : Get(item, "Key") as string, name = domain == null ? "" : ChoiceName(domain).Replace("Identification", "").TrimEnd('-');
            Entry entry;
            if (key == null || !entries.TryGetValue(key, out entry))
                throw new SoapException("No job with the key '" + key + "'.", SoapException.ClientFaultCode);
            if (Get(item, "Password") as string != entry.Password)
                throw new SoapException("The password for the key '" + key + "' is wrong.", SoapException.ClientFaultCode);
            if (name != (entry.InstitutionIDRef == null ? "Statistic" : entry.Domain))
                throw new SoapException("The key '" + key + "' is not one of the domain '" + name + "'.", SoapException.ClientFaultCode);
            return entry;
        }

        /// <summary>The job's state for each entry, in JobState: the institution's element with its institutionIDRef, the distributor's
        /// as Statistic; its Success names the entry (AddresseeContext) and carries, in its Credentials, the entry's key and password
        /// in the element the transmitters look up (sdst:Distributor, or the institution's sdst element with its institutionIDRef).</summary>
        private void FillJobState(object plausible, Job job)
        {
            PropertyInfo states = plausible == null ? null : plausible.GetType().GetProperty("JobState");
            if (states == null) return;
            object jobState = Activator.CreateInstance(states.PropertyType);
            states.SetValue(plausible, jobState, null);
            foreach (Entry entry in job.Entries)
            {
                PropertyInfo p = entry.InstitutionIDRef == null ? jobState.GetType().GetProperty("Statistic")
                    : jobState.GetType().GetProperties().FirstOrDefault(q => q.PropertyType.IsArray &&
                        q.GetCustomAttributes(typeof(XmlElementAttribute), false).Cast<XmlElementAttribute>().Any(x => x.ElementName == entry.Domain));
                if (p == null) continue;
                Type t = p.PropertyType.IsArray ? p.PropertyType.GetElementType() : p.PropertyType;
                object state = Activator.CreateInstance(t);
                Set(state, "institutionIDRef", entry.InstitutionIDRef);
                Choose(state, "Success");
                object success = Get(state, "Item");
                if (success != null)
                {
                    object context = Addressee(success, entry);
                    PropertyInfo c = context == null ? null : context.GetType().GetProperty("Credentials");
                    if (c != null)
                    {
                        object credentials = Activator.CreateInstance(c.PropertyType);
                        c.SetValue(context, credentials, null);
                        Carry(credentials, Credentials(entry));
                    }
                }
                if (!p.PropertyType.IsArray) { p.SetValue(jobState, state, null); continue; }
                Array old = (Array)p.GetValue(jobState, null) ?? Array.CreateInstance(t, 0), all = Array.CreateInstance(t, old.Length + 1);
                old.CopyTo(all, 0);
                all.SetValue(state, old.Length);
                p.SetValue(jobState, all, null);
            }
        }

        /// <summary>The entry as the transmitters look it up: <sdst:Distributor> or <sdst:AHV-AVS institutionIDRef='...'>, with Key and Password.</summary>
        private static XmlElement Credentials(Entry entry)
        {
            const string sdst = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes";
            XmlDocument d = new XmlDocument();
            XmlElement e = d.CreateElement("sdst", entry.Domain, sdst);
            if (entry.InstitutionIDRef != null) e.SetAttribute("institutionIDRef", entry.InstitutionIDRef);
            e.AppendChild(d.CreateElement("sdst", "Key", sdst)).InnerText = entry.Key;
            e.AppendChild(d.CreateElement("sdst", "Password", sdst)).InnerText = entry.Password;
            return e;
        }

        /// <summary>Puts elements into an object's XmlAnyElement member, when its class has one.</summary>
        private static void Carry(object o, params XmlElement[] elements)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties())
                if (p.CanWrite && Attribute.IsDefined(p, typeof(XmlAnyElementAttribute)))
                {
                    if (p.PropertyType.IsAssignableFrom(typeof(XmlElement[]))) p.SetValue(o, elements, null);
                    else if (p.PropertyType == typeof(XmlNode[])) p.SetValue(o, elements.Cast<XmlNode>().ToArray(), null);
                    return;
                }
        }

        /// <summary>A state's AddresseeContext, naming the entry's institution and the job's request.</summary>
        private object Addressee(object state, Entry entry)
        {
            PropertyInfo p = state.GetType().GetProperty("AddresseeContext");
            if (p == null) return null;
            object context = Activator.CreateInstance(p.PropertyType);
            p.SetValue(state, context, null);
            object request;
            if (entry.Job.Request.TryGetValue("RequestContext", out request) && request != null) Set(context, "RequestID", Get(request, "RequestID"));
            Set(context, "InstitutionName", entry.InstitutionIDRef == null ? institution : entry.Domain + " " + entry.InstitutionIDRef);
            Set(context, "TransmissionDate", DateTime.Now);
            Set(context, "ResponseID", Guid.NewGuid().ToString());
            return context;
        }

        /// <summary>GetResult's and the dialogs' answer for the entry's domain: its Success naming the entry and the job's request;
        /// a dialog carries the messages replied to the entry.</summary>
        private void FillResult(object value, Entry entry)
        {
            Choose(value, entry.InstitutionIDRef == null ? "Statistic" : entry.Domain);
            object result = Get(value, "Item");
            if (result != null)
            {
                Choose(result, "Success");
                if (Get(result, "Item") != null) Addressee(Get(result, "Item"), entry);
            }
            if (entry.Replies.Count > 0) Carry(value, entry.Replies.Select(Element).ToArray());
        }

        private static XmlElement Element(object o)
        {
            XmlDocument d = new XmlDocument();
            using (XmlWriter w = d.CreateNavigator().AppendChild())
                new XmlSerializer(o.GetType(), new XmlRootAttribute("DialogMessage") { Namespace = "http://www.brirelio.ch/schema/common/20200220/Common" }).Serialize(w, o);
            return d.DocumentElement;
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
            return LocalName(e != null ? e.Name : v.ToString());
        }

        /// <summary>An element name without the namespace a choice's enum value may qualify it with ("namespace:name").</summary>
        private static string LocalName(string name) { return name.Substring(name.LastIndexOf(':') + 1); }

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
                            if (LocalName(e != null ? e.Name : f.Name) == element) choice.SetValue(o, f.GetValue(null), null);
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

        /// <summary>Writes a request as it was read (the kept objects, serialized again).</summary>
        public void Save(Dictionary<string, object> input, string file)
        {
            using (XmlWriter w = XmlWriter.Create(file))
                reader.Serialize(w, Inputs.Select(n => input[n]).ToArray());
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
