// Stands in for WSE 3.0 (Microsoft.Web.Services3.Messaging.Framing): the DIME records soap.tcp frames its messages in
// (version 1; MB, ME and CF flags; TYPE_T; options, id, type and data each padded to 4 bytes).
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

    /// <summary>A record: read whole (all its chunks) from a stream, or written by a FramingWriter when the next record starts or the writer closes.</summary>
    public class FramingRecord
    {
        private readonly Stream body;
        private int length;
        private bool messageBegin, messageEnd, chunked;
        private FramingTypeFormat typeFormat;
        private string id, type;

        internal FramingRecord(string id, string type, FramingTypeFormat typeFormat, bool messageBegin)
        {
            this.id = id; this.type = type; this.typeFormat = typeFormat; this.messageBegin = messageBegin;
            body = new MemoryStream();
        }

        /// <summary>Reads the next record; left is the number of bytes the message may still take, -1 for no limit.</summary>
        public FramingRecord(Stream stream, int left)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream data = new MemoryStream();
            bool first = true, cf;
            do
            {
                byte[] h = ReadFully(stream, 12);
                if (h[0] >> 3 != 1) throw new FramingFormatException("Unsupported framing record version " + (h[0] >> 3) + ".");
                cf = (h[0] & 1) != 0;
                int optLen = h[2] << 8 | h[3], idLen = h[4] << 8 | h[5], typeLen = h[6] << 8 | h[7];
                long dataLen = (long)h[8] << 24 | (long)h[9] << 16 | (long)h[10] << 8 | h[11];
                long total = 12 + Pad(optLen) + Pad(idLen) + Pad(typeLen) + Pad(dataLen);
                if (left != -1 && length + total > left) throw new FramingFormatException("The message is longer than the largest length allowed.");
                length += (int)total;
                ReadFully(stream, Pad(optLen));
                string rid = Encoding.ASCII.GetString(ReadFully(stream, Pad(idLen)), 0, idLen);
                string rtype = Encoding.ASCII.GetString(ReadFully(stream, Pad(typeLen)), 0, typeLen);
                data.Write(ReadFully(stream, (int)Pad(dataLen)), 0, (int)dataLen);
                if (first)
                {
                    messageBegin = (h[0] & 4) != 0; chunked = cf;
                    typeFormat = (FramingTypeFormat)(h[1] >> 4); id = rid; type = rtype;
                    first = false;
                }
                else if ((FramingTypeFormat)(h[1] >> 4) != FramingTypeFormat.Unchanged)
                    throw new FramingFormatException("A chunk of a record must keep its type.");
                messageEnd = (h[0] & 2) != 0;
            } while (cf);
            data.Position = 0;
            body = data;
        }

        public bool MessageBegin { get { return messageBegin; } }
        public bool MessageEnd { get { return messageEnd; } }
        public bool Chunked { get { return chunked; } }
        public FramingTypeFormat TypeFormat { get { return typeFormat; } }
        public string Id { get { return id; } }
        public string Type { get { return type; } }
        public Stream BodyStream { get { return body; } }

        /// <summary>The bytes the record took on the stream.</summary>
        public int GetLength() { return length; }

        public void Close() { }

        internal void WriteTo(Stream stream, bool messageEnd)
        {
            byte[] i = Encoding.ASCII.GetBytes(id ?? ""), t = Encoding.ASCII.GetBytes(type ?? "");
            byte[] d = ((MemoryStream)body).ToArray();
            byte[] h = new byte[12];
            h[0] = (byte)(1 << 3 | (messageBegin ? 4 : 0) | (messageEnd ? 2 : 0));
            h[1] = (byte)((int)typeFormat << 4);
            h[4] = (byte)(i.Length >> 8); h[5] = (byte)i.Length;
            h[6] = (byte)(t.Length >> 8); h[7] = (byte)t.Length;
            h[8] = (byte)(d.Length >> 24); h[9] = (byte)(d.Length >> 16); h[10] = (byte)(d.Length >> 8); h[11] = (byte)d.Length;
            stream.Write(h, 0, 12);
            foreach (byte[] part in new[] { i, t, d })
            {
                stream.Write(part, 0, part.Length);
                stream.Write(new byte[4], 0, (int)Pad(part.Length) - part.Length);
            }
            this.messageEnd = messageEnd;
            length = 12 + (int)(Pad(i.Length) + Pad(t.Length) + Pad(d.Length));
        }

        private static long Pad(long n) { return (n + 3) & ~3L; }

        private static byte[] ReadFully(Stream stream, long count)
        {
            byte[] b = new byte[count];
            for (int n = 0, r; n < count; n += r)
                if ((r = stream.Read(b, n, (int)count - n)) <= 0) throw new FramingFormatException("The stream ended inside a framing record.");
            return b;
        }
    }

    /// <summary>Writes the records of one message; a record is written when the next one starts or the writer closes.</summary>
    public class FramingWriter
    {
        private readonly Stream stream;
        private FramingRecord pending;
        private bool begun, closed;

        public FramingWriter(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            if (!stream.CanWrite) throw new ArgumentException("The stream must be writable.");
            this.stream = stream;
        }

        /// <summary>Starts a record; its body is written to its BodyStream (contentLength is -1 when not known beforehand).</summary>
        public FramingRecord NewRecord(string id, string type, FramingTypeFormat typeFormat, int contentLength)
        {
            if (closed) throw new InvalidOperationException("The framing writer is closed.");
            if (pending != null) pending.WriteTo(stream, false);
            pending = new FramingRecord(id, type, typeFormat, !begun);
            begun = true;
            return pending;
        }

        /// <summary>Writes the last record with the message-end flag; the underlying stream stays open.</summary>
        public void Close()
        {
            if (closed) return;
            closed = true;
            (pending ?? new FramingRecord(null, null, FramingTypeFormat.None, !begun)).WriteTo(stream, true);
            stream.Flush();
        }
    }
}
