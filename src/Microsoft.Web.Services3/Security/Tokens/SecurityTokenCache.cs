/*
 * Enumerable cache of security tokens keyed by an identifier string. It exposes SyncRoot and
 * IsSynchronized for callers that lock around it, and a Changed event for listeners.
 */
using System;
using System.Collections;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public interface ISecurityTokenCache : IEnumerable
    {
        // Events
        event EventHandler Changed;

        // Properties
        bool IsSynchronized { get; }
        object SyncRoot     { get; }

        SecurityToken this[string identifier] { get; }

        // Methods
        void Add(string identifier, SecurityToken token);
        void Clear();
        bool Contains(string identifier);
        void Remove(string identifier);
    }
}
