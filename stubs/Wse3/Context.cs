// Stands in for WSE 3.0 (Microsoft.Web.Services3): the small holders SoapContext keeps.
using System;
using System.Collections;
using System.Text;

namespace Microsoft.Web.Services3
{
    /// <summary>Name/value state kept for a message, an operation or a session.</summary>
    public class StateManager
    {
        private readonly Hashtable items = new Hashtable();
        public StateManager() { }
        public StateManager(StateManager other) { if (other != null) foreach (DictionaryEntry e in other.items) items[e.Key] = e.Value; }
        public object this[string key] { get { return items[key]; } set { items[key] = value; } }
        /// <summary>The state object kept under its type.</summary>
        public T Get<T>() { object o = items[typeof(T)]; return o == null ? default(T) : (T)o; }
        /// <summary>Keeps the state object under its type; gives back the one kept before.</summary>
        public T Set<T>(T value) { T before = Get<T>(); items[typeof(T)] = value; return before; }
        /// <summary>The state object kept under its type for a name (an actor, say).</summary>
        public T Get<T>(string name) { object o = items[new DictionaryEntry(typeof(T), name)]; return o == null ? default(T) : (T)o; }
        public void Set<T>(T value, string name) { items[new DictionaryEntry(typeof(T), name)] = value; }
    }

    public sealed partial class SoapContext
    {
        public SoapContext() : this(null) { }
        /// <summary>Whether a Security header with no tokens and no elements is left out of the message: set by the
        /// caller as the context item "OmitEmptySecurityHeader" (true); by default the header is written.</summary>
        internal bool OmitEmptySecurityHeader() { return Contains("OmitEmptySecurityHeader") && true.Equals(this["OmitEmptySecurityHeader"]); }
        internal bool IsSecurityHeaderOptional() { return OmitEmptySecurityHeader(); }
    }

    /// <summary>Keeps the envelope a filter pipeline is working on.</summary>
    internal sealed class SoapEnvelopeWrapper
    {
        private readonly SoapEnvelope envelope;
        public SoapEnvelopeWrapper(SoapEnvelope envelope) { this.envelope = envelope; }
        public SoapEnvelope Envelope { get { return envelope; } }
    }

    internal static class CharsetNames
    {
        /// <summary>Gives the content type a charset parameter when it has none.</summary>
        public static string CheckContentTypeCharset(string contentType, Encoding encoding)
        {
            return ContentTypeHelper.ReadPrimaryParameter(contentType) != null ? contentType : ContentTypeHelper.BuildContentType(contentType, encoding);
        }

        /// <summary>The encoding name a content type's charset parameter gives (unquoted); null when there is none.</summary>
        public static string GetEncodingName(string charset)
        {
            return charset == null || charset.Trim().Length == 0 ? null : charset.Trim().Trim('"');
        }
    }
}

namespace Microsoft.Web.Services3.Messaging
{
    public interface ISoapChannel { }
}

namespace Microsoft.Web.Services3.Referral
{
    public class ReferralCollection : CollectionBase
    {
        public ReferralCollection Clone() { ReferralCollection c = new ReferralCollection(); foreach (object o in List) c.List.Add(o); return c; }
        /// <summary>The r:referrals header holding each referral's XML.</summary>
        public System.Xml.XmlElement GetXml(System.Xml.XmlDocument document)
        {
            System.Xml.XmlElement e = document.CreateElement(WSReferral.ns_prefix, "referrals", WSReferral.REFERRAL_NAMESPACE_URI);
            foreach (Xml.IXmlElement r in List) e.AppendChild(r.GetXml(document));
            return e;
        }
    }
}

namespace Microsoft.Web.Services3.Security
{
    /// <summary>The credentials of a message, by actor.</summary>
    public class CredentialContext
    {
        private readonly SoapContext context;
        private readonly Hashtable sets = new Hashtable();
        internal CredentialContext(SoapContext context) { this.context = context; }
        public void SetCredentials(CredentialSet credentials, string actor) { sets[actor ?? string.Empty] = credentials; }
        internal CredentialSet GetCredentials(string actor) { return (CredentialSet)sets[actor ?? string.Empty]; }
    }

    /// <summary>The tokens that stand for a party.</summary>
    public class CredentialSet : System.Collections.ObjectModel.Collection<Tokens.SecurityToken>
    {
        public CredentialSet(params Tokens.SecurityToken[] tokens) { foreach (Tokens.SecurityToken t in tokens) Add(t); }

        /// <summary>The token given, else the token of the type in the current message's credentials for the actor.</summary>
        public static T ResolveToken<T>(T token, string actor) where T : Tokens.SecurityToken
        {
            if (token != null) return token;
            CredentialSet set = SoapContext.Current == null ? null : SoapContext.Current.Credentials.GetCredentials(actor);
            if (set != null) foreach (Tokens.SecurityToken t in set) if (t is T) return (T)t;
            throw new SecurityFault("No " + typeof(T).Name + " is set for the actor '" + actor + "'.", SecurityFault.SecurityTokenUnavailableCode);
        }
    }

    public partial class Security
    {
        public Security Clone()
        {
            Security s = new Security(Actor);
            foreach (Tokens.SecurityToken t in Tokens) s.Tokens.Add(t);
            return s;
        }
    }
}
