// Stands in for WSE 3.0 (Microsoft.Web.Services3.Design): token providers that find X.509 certificates in the stores.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;

namespace Microsoft.Web.Services3.Design
{
    public abstract class TokenProvider<T> where T : SecurityToken
    {
        public abstract T GetToken();

        /// <summary>The element names a policy file gives this provider, and their types: none unless it reads itself from XML.</summary>
        public virtual IEnumerable<KeyValuePair<string, Type>> GetExtensions() { return new KeyValuePair<string, Type>[0]; }
        public virtual void WriteXml(XmlWriter writer) { throw new NotSupportedException(GetType().Name + " has no policy XML form."); }
        public virtual void ReadXml(XmlReader reader, IDictionary<string, Type> extensions) { throw new NotSupportedException(GetType().Name + " has no policy XML form."); }
    }

    public class X509TokenProvider : TokenProvider<X509SecurityToken>
    {
        private readonly StoreLocation location;
        private readonly StoreName name;
        private readonly string findValue;
        private readonly X509FindType findType;

        public X509TokenProvider(StoreLocation storeLocation, StoreName storeName, string findValue, X509FindType findType)
        {
            if (findValue == null) throw new ArgumentNullException("findValue");
            location = storeLocation; name = storeName; this.findValue = findValue; this.findType = findType;
        }

        public override X509SecurityToken GetToken()
        {
            X509Store store = new X509Store(name, location);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(findType, findValue, false);
                return found.Count > 0 ? new X509SecurityToken(found[0]) : null;
            }
            finally { store.Close(); }
        }
    }

    public class MessageProtectionRequirements
    {
        private SignatureOptions signatureOptions = SignatureOptions.IncludeAction | SignatureOptions.IncludeFaultTo | SignatureOptions.IncludeFrom |
            SignatureOptions.IncludeMessageId | SignatureOptions.IncludeRelatesTo | SignatureOptions.IncludeReplyTo | SignatureOptions.IncludeTo |
            SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;
        private bool encryptBody = true;

        public MessageProtectionRequirements() { }
        public MessageProtectionRequirements(MessageProtectionRequirements other) { signatureOptions = other.signatureOptions; encryptBody = other.encryptBody; }
        public SignatureOptions SignatureOptions { get { return signatureOptions; } set { signatureOptions = value; } }
        public bool EncryptBody { get { return encryptBody; } set { encryptBody = value; } }
    }

    public class OperationProtectionRequirements
    {
        private readonly MessageProtectionRequirements request, response, fault;

        public OperationProtectionRequirements()
        {
            request = new MessageProtectionRequirements(); response = new MessageProtectionRequirements(); fault = new MessageProtectionRequirements();
            fault.EncryptBody = false;
        }

        public OperationProtectionRequirements(OperationProtectionRequirements other)
        {
            request = new MessageProtectionRequirements(other.request); response = new MessageProtectionRequirements(other.response);
            fault = new MessageProtectionRequirements(other.fault);
        }

        public MessageProtectionRequirements Request { get { return request; } }
        public MessageProtectionRequirements Response { get { return response; } }
        public MessageProtectionRequirements Fault { get { return fault; } }

        internal void WriteElements(System.Xml.XmlWriter writer, string elementName, string action)
        {
            writer.WriteStartElement(elementName);
            if (action != null) writer.WriteAttributeString("requestAction", action);
            Write(writer, "request", request); Write(writer, "response", response); Write(writer, "fault", fault);
            writer.WriteEndElement();
        }

        private static void Write(System.Xml.XmlWriter writer, string name, MessageProtectionRequirements r)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("signatureOptions", r.SignatureOptions.ToString());
            writer.WriteAttributeString("encryptBody", r.EncryptBody ? "true" : "false");
            writer.WriteEndElement();
        }

        internal void ReadElements(System.Xml.XmlReader reader, string elementName, out string action)
        {
            action = reader.GetAttribute("requestAction");
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement(elementName);
            if (empty) return;
            while (reader.MoveToContent() == System.Xml.XmlNodeType.Element)
            {
                MessageProtectionRequirements r = reader.LocalName == "request" ? request : reader.LocalName == "response" ? response : reader.LocalName == "fault" ? fault : null;
                if (r != null)
                {
                    string so = reader.GetAttribute("signatureOptions"), eb = reader.GetAttribute("encryptBody");
                    if (so != null) r.SignatureOptions = (SignatureOptions)Enum.Parse(typeof(SignatureOptions), so);
                    if (eb != null) r.EncryptBody = System.Xml.XmlConvert.ToBoolean(eb);
                }
                reader.Skip();
            }
            reader.ReadEndElement();
        }
    }
}
