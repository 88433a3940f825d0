/*
 * Encrypts and decrypts byte arrays with the Windows Data Protection API through ProtectedData;
 * Protect and Unprotect both use the scope and optional entropy fixed at construction.
 */
using System.Security.Cryptography;

internal sealed class DpapiProtector : ProtectorBase
{
    private byte[] entropy;

    private DataProtectionScope scope;
    public DpapiProtector(DataProtectionScope protectionScope, byte[] optionalEntropy)
    {
        scope = protectionScope;
        if (optionalEntropy == null)
        {
            entropy = null;
            return;
        }

        // Entropy is copied here and again in GetEntropy, so callers never share the stored array;
        // a null entropy stays null.
        entropy = new byte[optionalEntropy.Length];
        System.Buffer.BlockCopy(optionalEntropy, 0, entropy, 0, optionalEntropy.Length);
    }

    public DataProtectionScope GetScope()
    {
        return scope;
    }

    public byte[] GetEntropy()
    {
        byte[] copy = null;
        if (entropy != null)
        {
            copy = new byte[entropy.Length];
            System.Buffer.BlockCopy(entropy, 0, copy, 0, entropy.Length);
        }

        return copy;
    }

    protected internal override byte[] Unprotect(byte[] protectedData)
    {
        byte[] input = protectedData;
        return System.Security.Cryptography.ProtectedData.Unprotect(input, entropy, scope);
    }

    protected internal override byte[] Protect(byte[] plainData)
    {
        byte[] input = plainData;
        return System.Security.Cryptography.ProtectedData.Protect(input, entropy, scope);
    }
}
