/*
 * Describes a token obtained from an issuer: its scope, base token, lifetime, proof token,
 * supporting tokens and issuer endpoint. SupportingTokens has only a getter, so callers change its
 * contents rather than replace it.
 */
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public interface IIssuedToken
    {
        AppliesTo AppliesTo          { get; set; }
        SecurityToken BaseToken      { get; set; }
        LifeTime LifeTime            { get; set; }
        RequestedProofToken ProofToken { get; set; }
        SecurityTokenCollection SupportingTokens {get;}
        EndpointReference TokenIssuer {get;set;}
    }
}
