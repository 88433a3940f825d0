/*
 * Stream wrapper whose Close only invokes the supplied handler, if one was given, and does not
 * call the base Close itself.
 */
using System;
using System.IO;

internal sealed class CloseNotifyingStream : StreamWrapperBase
{
	private EventHandler _handler;

	public CloseNotifyingStream(Stream upstreamStream, EventHandler handler) : base(upstreamStream)
	{
		_handler = handler;
	}

	public override void Close()
	{
		if (_handler != null)
		{
			_handler(this, new EventArgs());
		}
	}
}
