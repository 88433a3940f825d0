/*
 * Builds one IssuedTokenCache from a sequence of security tokens, skipping null tokens, and
 * returns that same cache instance from every GetCache call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Web.Services3.Security.Tokens;

internal sealed class IssuedTokenCacheHolder {
    private IssuedTokenCache itc;

    public IssuedTokenCacheHolder(System.Collections.Generic.IEnumerable<SecurityToken> securityTokens) {
        SecurityToken cachedSecurityToken = null;
        // A null sequence throws before any cache is created, so no partly built holder exists.
        if (securityTokens == null) {
            throw new ArgumentNullException(StringDecoder.GetString(1540009987));
        }

        itc = new IssuedTokenCache(4);
        foreach(SecurityToken securityToken in securityTokens) {
            cachedSecurityToken = securityToken;
            if (cachedSecurityToken == null) {
                continue;
            }

            // Tokens are added in the order in which the sequence yields them.
            itc.Add(cachedSecurityToken);
        }
    }

    public IssuedTokenCache GetCache() {
        return itc;
    }
}
