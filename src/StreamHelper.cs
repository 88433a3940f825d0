/*
 * Byte array and stream helpers for content comparison, reading until a count or end of stream,
 * buffering a whole stream into memory and copying between streams.
 */
using System;
using System.IO;
using System.Collections.Generic;

static class StreamHelper
{
    public static bool BytesEqual(byte[] lhs, byte[] rhs)
    {
        if (lhs.Length != rhs.Length) return false;
        // Identical references skip the byte loop; equal lengths with any differing byte return
        // false.
        if ((object)lhs != rhs) for (int i = 0; i < lhs.Length; i++) if (lhs[i] != rhs[i]) return false;
        return true;
    }

    public static int ReadFully(Stream s, byte[] buffer, int offset, int count)
    {
        int bytesRead = 0;
        while (true)
        {
            // Stream.Read may return fewer bytes than requested, so this loops until count bytes
            // arrive or a zero read marks the end.
            int delta = s.Read(buffer, offset + bytesRead, count - bytesRead);
            if (delta != 0)
            {
                bytesRead += delta;
                if (bytesRead < count) continue;
            }
            break;
        }
        return bytesRead;
    }

    /// <summary>
    /// Reads the contents of the <see cref="Stream"/>- copies its content into a
    /// new buffer and returns a MemoryStream over the copied content
    /// </summary>
    public static MemoryStream ReadToMemory(Stream input)
    {
        int bytesRead;

        List<byte[]> buffers = new List<byte[]>();
        int totalBytesRead = 0;

        byte[] buffer;

        for (; ; )
        {
            buffer = new byte[4096];
            bytesRead = ReadFully(input, buffer, 0, 4096);
            // Every chunk but the last is completely full, since ReadFully stops short only at end
            // of stream.
            if (bytesRead == 0) break;
            buffers.Add(buffer);
            totalBytesRead += bytesRead;
        }

        if (totalBytesRead == 0) return new MemoryStream();

        // A single chunk is wrapped without copying; the last argument makes GetBuffer usable on
        // it.
        if (buffers.Count == 1) return new MemoryStream(buffers[0], 0, totalBytesRead, true, true);

        buffer = new byte[totalBytesRead];
        int offset = 0, remainder = totalBytesRead;

        for (int i = 0; i < buffers.Count; i++)
        {
            // For 5000 bytes the chunks hold 4096 and 904 valid bytes: the first pass copies
            // min(4096, 5000) = 4096, the second min(4096, 904) = 904.
            int quantity = Math.Min(buffers[i].Length, remainder);
            System.Buffer.BlockCopy(buffers[i], 0, buffer, offset, quantity);
            offset += quantity;
            remainder -= quantity;
        }

        return new MemoryStream(buffer, 0, buffer.Length, true, true);
    }

    public static void CopyStream(Stream input, Stream output, byte[] buffer)
    {
        int count = 0;
        do
        {
            // Stops at a zero read; a zero-length buffer reads 0 at once, so nothing is copied.
            count = input.Read(buffer, 0, buffer.Length);
            if (count > 0) output.Write(buffer, 0, count);
        } while (count > 0);
    }
}
