/*
 * Byte array comparison and stream reading helpers. ReadFully loops until a requested count is
 * filled or the stream ends; ReadAllToMemory uses it to drain a whole stream into a writable
 * MemoryStream; CopyStream pumps one stream into another through a buffer the caller supplies.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.IO;

internal sealed class StreamUtil
{
    public static bool ArrayEquals(byte[] first, byte[] second)
    {
        // Null arrays throw here, and two references to the same array skip the byte loop.
        if (first.Length != second.Length)
        {
            return false;
        }

        if (first != second)
        {
            for (int index = 0; index < first.Length; index++)
            {
                if (first[index] != second[index])
                {
                    return false;
                }
            }
        }

        return true;
    }

    public static int ReadFully(System.IO.Stream stream, byte[] buffer, int offset, int count)
    {
        int total = 0;
        while (true)
        {
            // Stream.Read may return fewer bytes than requested, so the loop keeps reading; a
            // return of 0 means end of stream and ends the loop with a short total.
            int read = stream.Read(buffer, offset + total, count - total);
            if (read != 0)
            {
                total += read;
                if (total < count)
                {
                    continue;
                }
            }

            break;
        }

        return total;
    }

    public static System.IO.MemoryStream ReadAllToMemory(System.IO.Stream stream)
    {
        List<byte[]> chunks = new List<byte[]>();
        int total = 0;
        int read = 0;
        byte[] chunk;
        do
        {
            chunk = new byte[4096];
            read = ReadFully(stream, chunk, 0, 4096);
            // ReadFully returns less than 4096 only at end of stream, so every stored chunk except
            // possibly the last one is full.
            if (read == 0)
            {
                break;
            }

            chunks.Add(chunk);
            total += read;
        } while (read != 0);

        if (total == 0)
        {
            return new MemoryStream();
        }

        // A single chunk is wrapped without copying: after reading 100 bytes, the stream exposes
        // bytes 0 to 99 of the 4096-byte array, and the final true argument makes GetBuffer
        // available.
        if (chunks.Count == 1)
        {
            return new MemoryStream(chunks[0], 0, total, true, true);
        }

        byte[] result = new byte[total];
        int position = 0;
        for (int index = 0; index < chunks.Count; index++)
        {
            // total counts down what remains, so the last chunk copies only its filled part: 5000
            // bytes copy as 4096 and then 904.
            int length = Math.Min(chunks[index].Length, total);
            Buffer.BlockCopy(chunks[index], 0, result, position, length);
            position += length;
            total -= length;
        }

        return new MemoryStream(result, 0, result.Length, true, true);
    }

    public static void CopyStream(System.IO.Stream source, System.IO.Stream destination, byte[] buffer)
    {
        int read = 0;
        do
        {
            // The loop stops at the first read that returns 0; with an empty buffer Read returns 0
            // at once and nothing is copied.
            read = source.Read(buffer, 0, buffer.Length);
            if (read > 0)
            {
                destination.Write(buffer, 0, read);
            }
        } while (read > 0);
    }
}
