using System.Security.Cryptography;

/// <summary>The target Serializer.WriteWithHash writes to: hashes what is written and finishes the hash on the last flush.</summary>
internal sealed class HashWriteTarget : IWriteTarget
{
    private readonly HashAlgorithm hash;

    public HashWriteTarget(HashAlgorithm hash)
    {
        this.hash = hash;
    }

    protected override void WriteBuffer(byte[] buffer, int offset, int count, bool flush)
    {
        hash.TransformBlock(buffer, offset, count, buffer, offset);
        if (flush)
        {
            hash.TransformFinalBlock(buffer, 0, 0);
        }
    }
}
