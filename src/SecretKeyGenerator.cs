using System.Security.Cryptography;

/// <summary>
/// Generates random secret keys.
/// </summary>
internal sealed class SecretKeyGenerator
{
    private SecretKeyGenerator(){}

    // generate a random key, retry while a triple DES sized key is weak
    internal static byte[] GenerateKey( int size )
    {
        byte[] newKey = new byte[size];

        // Caps draws at 20, then returns the last key as it is.
        int attempts = 0;
        RNGCryptoServiceProvider generator = new RNGCryptoServiceProvider();
        do
        {
            generator.GetBytes( newKey );
            ++attempts;
            // Only 16- and 24-byte triple DES sizes are checked; other sizes keep the first draw.
            if ((size != 16) && (size != 24))
                break;
        }
        while ((TripleDES.IsWeakKey(newKey)) && (attempts < 20));
        return newKey;
    }
}
