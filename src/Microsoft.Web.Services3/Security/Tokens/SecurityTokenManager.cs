/*
 * Token manager contract: it names its token type and default key algorithm, loads tokens from
 * KeyInfo or XML elements, verifies tokens, and adds them to or removes them from a cache.
 */
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public interface ISecurityTokenManager
    {
        string DefaultKeyAlgorithm  { get; set; }
        string TokenType            { get; }

        void CacheSecurityToken(SecurityToken token);
        void RemoveSecurityTokenFromCache(SecurityToken token);
        SecurityToken LoadTokenFromKeyInfo(KeyInfo keyInfo);
        SecurityToken LoadTokenFromXml(XmlElement element);
        void VerifyToken(SecurityToken token);
    }
}
