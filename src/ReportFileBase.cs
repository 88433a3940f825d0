using System.IO;


abstract class ReportFileBase
{
	// Members

	protected string Name;
	protected string Location;
	protected Stream DataStream;
	protected string ContentType = "text/xml";

	// Constructors

	protected ReportFileBase() {}


	private static MemoryStream mEmptyStream = new MemoryStream(new byte[0], 0, 0, false, false);

	// Methods

	public string GetName()
	{
		return this.Name;
	}

	public string GetLocation()
	{
		return this.Location;
	}

	public string GetContentType()
	{
		return this.ContentType;
	}

	public Stream GetDataStream()
	{
		return this.DataStream;
	}

	public virtual void BufferData()
	{
		// Value
		MemoryStream lMemoryStream = null;

		// If the stream is already a memorystream doesn't do anything
		if ( this.DataStream is MemoryStream )
		{
			return;
		}

		try
		{
			lMemoryStream = StreamHelper.ReadToMemory( this.DataStream );

			if ( lMemoryStream.Length != 0 )
			{
				lMemoryStream = new MemoryStream( lMemoryStream.GetBuffer(), 0, (int) lMemoryStream.Length, false );
			}
			else
			{
				lMemoryStream = new MemoryStream( new byte[0], 0, 0, false, false );
			}
		}
		finally
		{
			// Close the original stream
			this.DataStream.Close();

			// Switch the streams to the new memory stream
			this.DataStream = lMemoryStream;
		}

		return;
	}
}
