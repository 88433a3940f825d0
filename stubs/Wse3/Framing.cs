// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging.Framing): the DIME records WSE frames soap.tcp messages in
// (12-byte header: version 1, begin/end/chunk flags, type format, options/id/type/data lengths; each field padded to 4 bytes).
// FramingReader is src/Microsoft.Web.Services3/Messaging/Framing/FramingReader.Transmitter3.cs.
using System;
using System.IO;
using System.Text;

namespace Microsoft.Web.Services3.Messaging.Framing
{
    public enum FramingTypeFormat { Unchanged = 0, MediaType = 1, AbsoluteUri = 2, Unknown = 3, None = 4 }

    public class FramingFormatException : Exception
    {
        public FramingFormatException(string message) : base(message) { }
    }

    /// <summary>One record: read from a stream (its chunks joined into BodyStream), or being written by a FramingWriter.</summary>
    public class FramingRecord
    {
        private readonly MemoryStream body;
        private int length;

        public string Id { get; private set; }
        public string Type { get; private set; }
        public FramingTypeFormat TypeFormat { get; private set; }
        public bool MessageBegin { get; private set; }
        public bool MessageEnd { get; private set; }
        public bool Chunked { get; private set; }
        public Stream BodyStream { get { return body; } }

        internal FramingRecord(string id, string type, FramingTypeFormat typeFormat, bool messageBegin)
        {
            Id = id; Type = type; TypeFormat = typeFormat; MessageBegin = messageBegin;
            body = new MemoryStream();
        }

        /// <summary>Reads the record (and its chunks) at the stream's position; maxLength -1 for no limit.</summary>
        public FramingRecord(Stream stream, int maxLength)
        {
            body = new MemoryStream();
            bool first = true, more = true;
            while (more)
            {
                byte[] h = ReadExactly(stream, 12);
                if (h[0] >> 3 != 1) throw new FramingFormatException("The record is not a version 1 DIME record.");
                bool begin = (h[0] & 4) != 0, end = (h[0] & 2) != 0;
                more = (h[0] & 1) != 0;
                FramingTypeFormat format = (FramingTypeFormat)(h[1] >> 4);
                int options = h[2] << 8 | h[3], idLength = h[4] << 8 | h[5], typeLength = h[6] << 8 | h[7];
                int dataLength = h[8] << 24 | h[9] << 16 | h[10] << 8 | h[11];
                length += 12 + Pad(options) + Pad(idLength) + Pad(typeLength) + Pad(dataLength);
                if (maxLength != -1 && length > maxLength) throw new FramingFormatException("The message is longer than allowed.");
                ReadExactly(stream, Pad(options));
                string id = Encoding.ASCII.GetString(ReadExactly(stream, Pad(idLength)), 0, idLength);
                string type = Encoding.ASCII.GetString(ReadExactly(stream, Pad(typeLength)), 0, typeLength);
                body.Write(ReadExactly(stream, Pad(dataLength)), 0, dataLength);
                if (first) { Id = id; Type = type; TypeFormat = format; MessageBegin = begin; Chunked = more; first = false; }
                MessageEnd = end;
            }
            body.Position = 0;
        }

        /// <summary>The bytes the record took in the stream.</summary>
        public int GetLength() { return length; }

        public void Close() { body.Position = body.Length; }

        internal void WriteTo(Stream stream, bool messageEnd)
        {
            byte[] id = Encoding.ASCII.GetBytes(Id ?? string.Empty), type = Encoding.ASCII.GetBytes(Type ?? string.Empty);
            int data = (int)body.Length;
            byte[] h = { (byte)(1 << 3 | (MessageBegin ? 4 : 0) | (messageEnd ? 2 : 0)), (byte)((int)TypeFormat << 4), 0, 0,
                (byte)(id.Length >> 8), (byte)id.Length, (byte)(type.Length >> 8), (byte)type.Length,
                (byte)(data >> 24), (byte)(data >> 16), (byte)(data >> 8), (byte)data };
            stream.Write(h, 0, h.Length);
            WritePadded(stream, id, id.Length);
            WritePadded(stream, type, type.Length);
            WritePadded(stream, body.GetBuffer(), data);
        }

        private static int Pad(int n) { return (n + 3) & ~3; }

        private static void WritePadded(Stream stream, byte[] bytes, int count)
        {
            stream.Write(bytes, 0, count);
            stream.Write(new byte[Pad(count) - count], 0, Pad(count) - count);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] b = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(b, read, count - read)) == 0) throw new FramingFormatException("The stream ended inside a record.");
            return b;
        }
    }

    /// <summary>Writes a message as records: each record is sent when the next one is begun or the writer is closed.</summary>
    public class FramingWriter
    {
        private readonly Stream stream;
        private FramingRecord pending;
        private bool begun;

        public FramingWriter(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            this.stream = stream;
        }

        /// <summary>A new record whose BodyStream takes its data; contentLength -1 when not known beforehand.</summary>
        public FramingRecord NewRecord(string id, string type, FramingTypeFormat typeFormat, int contentLength)
        {
            if (pending != null) pending.WriteTo(stream, false);
            pending = new FramingRecord(id, type, typeFormat, !begun);
            begun = true;
            return pending;
        }

        /// <summary>Sends the last record as the end of the message; the stream stays open.</summary>
        public void Close()
        {
            if (pending != null) pending.WriteTo(stream, true);
            pending = null;
            stream.Flush();
        }
    }
}
