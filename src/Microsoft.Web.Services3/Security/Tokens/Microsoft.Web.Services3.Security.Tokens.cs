/*
 * Declares contracts for security tokens. The cache is keyed by string identifier, is enumerable,
 * raises Changed, and exposes IsSynchronized and SyncRoot for locking. The manager loads tokens
 * from KeyInfo or XML, and caches, removes and verifies them. Smaller interfaces cover tokens that
 * expose key bytes, carry issuance data, or can be cloned and mutated.
 */
namespace Microsoft.Web.Services3.Security.Tokens
{
    using System;
    using System.Collections;
    using System.Security.Cryptography.Xml;
    using System.Xml;

    public interface ISecurityTokenCache : IEnumerable
    {
        // Events
        event EventHandler Changed;

        // Properties
        bool IsSynchronized { get; }
        /// <summary>
        /// As with ICollection, when IsSynchronized is false, callers lock SyncRoot around
        /// enumeration and changes.
        /// </summary>
        object SyncRoot { get; }

        // Methods
        void Add(string identifier, SecurityToken token);
        void Clear();
        bool Contains(string identifier);
        void Remove(string identifier);

        // Indexers
        SecurityToken this[string identifier] { get; }
    }

    public interface ISecurityTokenManager
    {
        // Properties
        string DefaultKeyAlgorithm { get; set; }
        string TokenType { get; }

        // Methods
        void CacheSecurityToken(SecurityToken token);
        SecurityToken LoadTokenFromKeyInfo(KeyInfo keyInfo);
        SecurityToken LoadTokenFromXml(XmlElement element);
        void RemoveSecurityTokenFromCache(SecurityToken token);
        void VerifyToken(SecurityToken token);
    }

    /// <summary>
    /// Values are explicit and listed out of numeric order, so the stored integer, not the
    /// position, identifies each member.
    /// </summary>
    public enum ImpersonationLevel
    {
        Delegation = 2,
        Identification = 0,
        Impersonation = 1
    }

       public interface IDerivableToken
    {
        byte[] KeyBytes { get; }
    }

    public interface IIssuedToken
    {
        Microsoft.Web.Services3.Design.AppliesTo AppliesTo { get; set; }
        SecurityToken BaseToken { get; set; }
        LifeTime LifeTime { get; set; }
        RequestedProofToken ProofToken { get; set; }
        SecurityTokenCollection SupportingTokens { get; }
        Microsoft.Web.Services3.Addressing.EndpointReference TokenIssuer { get; set; }
    }

    public interface IMutableSecurityToken
    {
        // Methods
        IMutableSecurityToken Clone();
        void Mutate();
    }

    public enum PasswordOption
    {
        SendHashed = 1,
        /// <summary>
        /// SendNone is 0, the value of an unset field.
        /// </summary>
        SendNone = 0,
        SendPlainText = 2
    }
}
