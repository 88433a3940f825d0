/// <summary>
/// Copies a stream from its current position to its end in buffer-sized reads (512 bytes unless
/// given), writing each read's count and stopping at a zero read; neither stream is closed.
/// </summary>
internal sealed class StreamUtility
{
    internal static void Copy(System.IO.Stream source, System.IO.Stream destination)
    {
        Copy(source, destination, 512);
    }
    internal static void Copy(System.IO.Stream source, System.IO.Stream destination, int bufferSize)
    {
        int bytesRead;
        byte[] array = new byte[bufferSize];
        while ((bytesRead = source.Read(array, 0, array.Length)) > 0)
        {
            destination.Write(array, 0, bytesRead);
        }
    }
}
