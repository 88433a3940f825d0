/*
 * Reads one framed message from a stream as a sequence of FramingRecord objects. The first record
 * must begin the message, later records must not, and reading stops at the record that ends it. A
 * byte budget tracks how much of maxRequestLength has been used, and each new record is given the
 * bytes remaining. Close reads and closes any records left before the end.
 */
namespace Microsoft.Web.Services3.Messaging.Framing
{
    using System;
    using System.IO;

    public class FramingReader
    {
        private bool closed;

        private FramingRecord record;

        private Stream stream;

        private int bytesRead;

        private int maxLength;

        /// <summary>
        /// The value of maxRequestLength must be positive or -1, where -1 means no limit. In that
        /// case bytesRead is set to -1 and BytesRemaining reports -1.
        /// </summary>
        public FramingReader(Stream stream, int maxRequestLength)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (!stream.CanRead)
            {
                throw new ArgumentException(MessageFormatter.GetString("StreamNotReadable"));
            }
            if ((maxRequestLength <= 0) && (maxRequestLength != -1))
            {
                throw new ArgumentOutOfRangeException("maxRequestLength");
            }
            this.stream = stream;
            this.maxLength = maxRequestLength;
            this.bytesRead = (maxRequestLength == -1) ? -1 : 0;
        }

        public bool CanRead
        {
            get
            {
                return (!closed && (record == null || !record.MessageEnd));
            }
        }

        /// <summary>
        /// Returns null once the end record has been reached. Before the next record is created,
        /// the current one is closed and its length is added to the count, so the new record
        /// receives a smaller budget.
        /// </summary>
        public FramingRecord ReadRecord()
        {
            if (closed)
            {
                throw new InvalidOperationException(MessageFormatter.GetString("FramingReaderClosed"));
            }

            if (record == null)
            {
                record = new FramingRecord(stream, BytesRemaining);
                if (!record.MessageBegin)
                {
                    throw new FramingFormatException(MessageFormatter.GetString("NotStartOfMessage"));
                }
            }
            else
            {
                if (record.MessageEnd)
                {
                    return null;
                }
                record.Close();
                AdvanceStreamOffset(record);
                record = new FramingRecord(stream, BytesRemaining);
                if (record.MessageBegin)
                {
                    throw new FramingFormatException(MessageFormatter.GetString("NotMiddleChunkOfMessage"));
                }
            }

            // A record that ends the message with TypeFormat None is closed, counted and reported
            // as null instead of being returned.
            if ((record.TypeFormat == FramingTypeFormat.None) && (record.MessageEnd))
            {
                record.Close();
                this.AdvanceStreamOffset(record);
                return null;
            }

            return record;
        }

        /// <summary>
        /// Example: with maxLength 65536 and 1000 bytes counted, 64536 bytes remain.
        /// </summary>
        private int BytesRemaining
        {
            get
            {
                if (maxLength != -1)
                {
                    return (maxLength - bytesRead);
                }
                return -1;
            }
        }

        /// <summary>
        /// Reads forward to the end record and closes each returned body stream. The finally block
        /// then closes and counts the last record. Setting closed makes a second Close do nothing
        /// and makes ReadRecord throw.
        /// </summary>
        public void Close()
        {
            if (!closed)
            {
                if (record != null)
                {
                    try
                    {
                        while (!record.MessageEnd)
                        {
                            if (this.ReadRecord() != null)
                            {
                                record.BodyStream.Close();
                            }
                        }
                    }
                    finally
                    {
                        if (record != null)
                        {
                            record.Close();
                            this.AdvanceStreamOffset(record);
                            record.BodyStream.Close();
                        }
                    }
                }
                closed = true;
            }
        }

        /// <summary>
        /// Counting is skipped when there is no limit, so bytesRead stays -1.
        /// </summary>
        private void AdvanceStreamOffset(FramingRecord record)
        {
            if (maxLength > 0)
            {
                bytesRead += record.GetLength();
            }
        }
    }
}
