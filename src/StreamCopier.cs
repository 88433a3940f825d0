using System.IO;

internal sealed class StreamCopier
{
    /// <summary>Copies the contents of one stream to another.</summary>
    internal static void Copy(Stream source, Stream dest)
    {
        CopyBlocks(source, dest, 512);
    }

    /// <summary>Copies the contents of one stream to another.</summary>
    internal static void CopyBlocks(Stream source, Stream dest, int size)
    {
        byte[] buffer = new byte[size];
        int count;
        // Read may return fewer bytes than asked; only 0 ends the loop, so exactly count bytes are
        // written each pass.
        while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
        {
            dest.Write(buffer, 0, count);
        }
    }
}
