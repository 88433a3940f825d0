/// <summary>
/// Throws unless buffer is non-null, count lies in 0..Length and offset lies in 0..Length-count, so
/// offset+count never passes the end; for Length 10 and count 4, offset may be 0 to 6.
/// </summary>
internal sealed class RangeValidator
{
    internal static void ValidateRange(char[] buffer, int offset, int count)
    {
        char[] checkedBuffer = buffer;
        if (checkedBuffer == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891774930));
        }

        if (count < 0 || count > buffer.Length)
        {
            throw new System.ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891774920));
        }

        if (offset < 0 || offset > buffer.Length - count)
        {
            throw new System.ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891774917));
        }
    }
}
