internal sealed partial class MimePartWriter
{
    /// <summary>The growing byte buffer the writer gathers MIME headers and boundaries in (the global ByteBuffer of
    /// 005_DorvaLor/src/ed/Transmitter5.exe.cs is the same buffer with other member names).</summary>
    private sealed class ByteBuffer
    {
        private byte[] bytes = new byte[256];
        private int count;

        public void Write(byte[] data)
        {
            Reserve(data.Length);
            System.Buffer.BlockCopy(data, 0, bytes, count, data.Length);
            count += data.Length;
        }

        /// <summary>Writes the text one byte a character; fails on a character outside ASCII.</summary>
        public void WriteAscii(string text)
        {
            Reserve(text.Length);
            foreach (char c in text)
            {
                if (c > 127) throw new System.FormatException(MessageFormatter.Format("The character '{0}' is not ASCII.", c));
                bytes[count++] = (byte)c;
            }
        }

        public int GetCount() { return count; }
        public byte[] GetBuffer() { return bytes; }
        public void Clear() { count = 0; }

        private void Reserve(int length)
        {
            if (length <= bytes.Length - count) return;
            byte[] larger = new byte[System.Math.Max(bytes.Length * 2, count + length)];
            System.Buffer.BlockCopy(bytes, 0, larger, 0, count);
            bytes = larger;
        }
    }
}
