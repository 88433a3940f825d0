namespace Microsoft.Web.Services3.Messaging.Framing
{
	using System;
	using System.IO;

	/// <summary>
	/// Provides a mechanism for reading and framing underlying messages over a conection. 
	/// </summary>
	public class FramingReader
	{
		/// <summary>
		/// Holds the record currently being read; null until the first ReadRecord.
		/// </summary>
		private bool closed = false;
		private FramingRecord record;
		private Stream inputStream;
		private int maxLength;
		/// <summary>
		/// Bytes consumed by closed records when a limit is set, or -1 when there is no limit.
		/// </summary>
		private int left;

		/// <summary>
		/// Initializes a new instance of the <see cref="FramingReader"/> class.
		/// </summary>
		/// <param name="stream">
		///		The <see cref="Stream"/> that represents the underlying stream.
		///	</param>
		/// <param name="maxRequestLength">Must be a positive integer or -1 for limitless length.</param>
		public FramingReader(Stream stream, int maxRequestLength)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanRead)
			{
				throw new ArgumentException(LocalizedStrings.GetString("StreamMustBeReadable"));
			}
			// Zero and negative values are rejected, except -1, which means no limit.
			if (maxRequestLength <= 0 && maxRequestLength != -1) 
			{
				throw new ArgumentOutOfRangeException("length");
			}	
			this.inputStream = stream;			
			this.maxLength = maxRequestLength;
			this.left = maxRequestLength == -1 ? -1 : 0;							
		}		

		/// <summary>
		/// Specifies if the reader can read.
		/// </summary>
		public bool CanRead
		{
			get 
			{
				if (this.closed)
				{
					return false;
				}

				if (this.record != null)
				{
					if (this.record.MessageEnd)
					{
						// end of message.
						return false;
					}
				}				
				return true;
			}
		}


		/// <summary>
		/// Reads a <see cref="FramingRecord"/> on the underlying stream.
		/// </summary>
		/// <returns>
		///		The next <see cref="FramingRecord"/>. If end of message,
		///		null result will be returned.
		///	</returns>
		public FramingRecord ReadRecord()
		{
			if (this.closed)
			{
				throw new InvalidOperationException(LocalizedStrings.GetString("FramingReaderClosedError"));
			}
			if (this.record == null)
			{
				// The first record of a message must carry the begin flag.
				this.record = new FramingRecord(this.inputStream, GetLeft());
				
				if (!this.record.MessageBegin)
				{
					throw new FramingFormatException(LocalizedStrings.GetString("FramingReadRecordNotMessageStartError"));
				}
			}
			else
			{
				if (this.record.MessageEnd)
				{
					return null;
				}	
				// The previous record is closed and its length counted before the next header is
				// read, so the new record gets only the remaining budget.
				this.record.Close();
				UpdateLeft(this.record);
				this.record = new FramingRecord(this.inputStream, GetLeft());

				if (this.record.MessageBegin)
				{
					throw new FramingFormatException(LocalizedStrings.GetString("FramingReadRecordNotMessageContinuationError"));
				}
			}
			bool chunked = this.record.Chunked;			
			// A final record with no type is consumed and reported as null, the same as end of
			// message.
			if ((this.record.TypeFormat == FramingTypeFormat.None) && (this.record.MessageEnd))
            {
                this.record.Close();
                UpdateLeft(this.record);
				return null;
			}
			return this.record;
		}

		private int GetLeft()
		{
			if (this.maxLength == -1)
				return -1;

			// For example, a limit of 1024 with 300 bytes consumed leaves 724 for the next record.
			return this.maxLength - this.left;
		}

		/// <summary>
		/// Closes the <see cref="FramingReader"/>.
		/// </summary>
		/// <remarks>
		///		The underlaying <see cref="Stream"/> is not closed. 
		///	</remarks>
		public void Close()
		{
			if (!this.closed)
			{
				if (this.record != null)
				{
					try 
					{
						// Drains and closes every remaining record so the stream is left after the
						// end of the message.
						while (!this.record.MessageEnd)
						{
							FramingRecord previous = this.ReadRecord();
							if (previous != null)
							{
								previous.BodyStream.Close();
							}
						}
					}
					finally
					{
						// Runs even when draining throws, so the last record is still closed and
						// counted.
						if (this.record != null)
						{
							this.record.Close();
							UpdateLeft(this.record);
							record.BodyStream.Close();
						}
					}
				}
				this.closed = true;				
			}
		}

		private void UpdateLeft(FramingRecord record)
		{
			// Only counts when a limit is set; with -1, left stays -1.
			if (this.maxLength > 0)
			{
				this.left += record.GetLength();
			}
		}
	}
}
