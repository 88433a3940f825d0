using System;
using System.Collections.Generic;
using System.IO;

// How a MIME part's content is read: up to the next boundary.
internal enum PartKind
{
    Limited
}

// Reads a MIME stream piece by piece: each piece ends where its delimiter (consumed) starts, or at the end of
// the stream when it has none. Bytes written back (Write) are read again first.
internal sealed class BoundaryScanner
{
    private readonly Stream source;
    private readonly List<byte> pending = new List<byte>();

    public BoundaryScanner(Stream source)
    {
        this.source = source ?? throw new ArgumentNullException(nameof(source));
    }

    public void Write(byte[] buffer, int offset, int count)
    {
        pending.InsertRange(0, new ArraySegment<byte>(buffer, offset, count));
    }

    // The next piece, or null when the stream has nothing left.
    public Stream LimitedStream(byte[] delimiter)
    {
        int b = Next();
        if (b < 0)
            return null;
        pending.Insert(0, (byte)b);
        return new Piece(this, delimiter);
    }

    public Stream GetLimitedStream(byte[] delimiter) => LimitedStream(delimiter);

    private int Next()
    {
        if (pending.Count == 0)
            return source.ReadByte();
        byte b = pending[0];
        pending.RemoveAt(0);
        return b;
    }

    private sealed class Piece : Stream
    {
        private readonly BoundaryScanner owner;
        private readonly byte[] delimiter;
        private readonly List<byte> window = new List<byte>();
        private bool finished;

        internal Piece(BoundaryScanner owner, byte[] delimiter)
        {
            this.owner = owner;
            this.delimiter = delimiter;
        }

        private int ReadOne()
        {
            if (finished)
                return -1;
            if (delimiter == null)
            {
                int next = window.Count > 0 ? Take() : owner.Next();
                finished = next < 0;
                return next;
            }
            while (window.Count < delimiter.Length)
            {
                int next = owner.Next();
                if (next < 0)
                    break;
                window.Add((byte)next);
            }
            if (window.Count >= delimiter.Length && StartsWithDelimiter())
            {
                window.RemoveRange(0, delimiter.Length);
                owner.Write(window.ToArray(), 0, window.Count);
                window.Clear();
                finished = true;
                return -1;
            }
            if (window.Count == 0)
            {
                finished = true;
                return -1;
            }
            return Take();
        }

        private int Take()
        {
            byte b = window[0];
            window.RemoveAt(0);
            return b;
        }

        private bool StartsWithDelimiter()
        {
            for (int i = 0; i < delimiter.Length; i++)
                if (window[i] != delimiter[i])
                    return false;
            return true;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = 0;
            while (read < count)
            {
                int b = ReadOne();
                if (b < 0)
                    break;
                buffer[offset + read++] = (byte)b;
            }
            return read;
        }

        // Gives bytes back: they are read again before the rest of the piece.
        public override void Write(byte[] buffer, int offset, int count)
        {
            window.InsertRange(0, new ArraySegment<byte>(buffer, offset, count));
            finished = false;
        }

        // A delimited piece is skipped to its end; a piece without delimiter leaves the rest of the stream unread.
        public override void Close()
        {
            if (delimiter != null)
                while (ReadOne() >= 0) { }
            else if (window.Count > 0)
            {
                owner.Write(window.ToArray(), 0, window.Count);
                window.Clear();
            }
            base.Close();
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
