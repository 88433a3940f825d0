/*
 * Wraps another XmlWriter, passing each call on to it while counting open elements and raising a
 * closed event at most once. When skipDocument is set, the document-level calls (start and end
 * document, DOCTYPE) are dropped and all other calls still pass through. The event fires from
 * Close, or from Flush when closeOnFlush is set and every started element has been ended.
 * Subclasses can replace the wrapped writer through InnerWriter or SetInnerWriter, and the depth
 * count is not reset when they do.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;

internal class TrackingXmlWriter : XmlWriter
{
	protected XmlWriter InnerWriter;
	/// <summary>
	/// Start-element calls minus end-element calls. For example, start a, start b, end b leaves 1,
	/// so a Flush at that point does not raise the event; ending a then brings the count to 0.
	/// </summary>
	private int _depth;
	private bool _skipDocument;
	private bool _closeOnFlush;
	private bool _closedRaised;
	private EventHandler _closed;

	internal TrackingXmlWriter(XmlWriter writer, bool skipDocument, bool closeOnFlush)
	{
		SetInnerWriter(writer);
		_skipDocument = skipDocument;
		_closeOnFlush = closeOnFlush;
	}

	/// <summary>
	/// Synchronized locks on this instance, so handlers added and removed from several threads are
	/// not lost.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddClosedHandler(EventHandler handler)
	{
		_closed += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveClosedHandler(EventHandler handler)
	{
		_closed -= handler;
	}

	/// <summary>
	/// Overrides must call this base version for handlers to run. The flag is set only after the
	/// handlers return, so if one throws, a later Close or Flush raises the event again.
	/// </summary>
	protected virtual void OnClosed()
	{
		if (!_closedRaised)
		{
			if (_closed != null)
				_closed(this, EventArgs.Empty);
			_closedRaised = true;
		}
	}

	public override XmlWriterSettings Settings
	{
		get { return InnerWriter.Settings; }
	}

	public override WriteState WriteState
	{
		get { return InnerWriter.WriteState; }
	}

	public override XmlSpace XmlSpace
	{
		get { return InnerWriter.XmlSpace; }
	}

	public override string XmlLang
	{
		get { return InnerWriter.XmlLang; }
	}

	public override void WriteStartDocument()
	{
		if (!_skipDocument)
			InnerWriter.WriteStartDocument();
	}

	public override void WriteStartDocument(bool standalone)
	{
		if (!_skipDocument)
			InnerWriter.WriteStartDocument(standalone);
	}

	public override void WriteEndDocument()
	{
		if (!_skipDocument)
			InnerWriter.WriteEndDocument();
	}

	public override void WriteDocType(string name, string pubid, string sysid, string subset)
	{
		if (!_skipDocument)
			InnerWriter.WriteDocType(name, pubid, sysid, subset);
	}

	/// <summary>
	/// XmlWriter's other WriteStartElement overloads call this three-argument one, so each of them
	/// is counted.
	/// </summary>
	public override void WriteStartElement(string prefix, string localName, string ns)
	{
		_depth++;
		InnerWriter.WriteStartElement(prefix, localName, ns);
	}

	public override void WriteEndElement()
	{
		_depth--;
		InnerWriter.WriteEndElement();
	}

	public override void WriteFullEndElement()
	{
		_depth--;
		InnerWriter.WriteFullEndElement();
	}

	public override void WriteStartAttribute(string prefix, string localName, string ns)
	{
		InnerWriter.WriteStartAttribute(prefix, localName, ns);
	}

	public override void WriteEndAttribute()
	{
		InnerWriter.WriteEndAttribute();
	}

	public override void WriteCData(string text)
	{
		InnerWriter.WriteCData(text);
	}

	public override void WriteComment(string text)
	{
		InnerWriter.WriteComment(text);
	}

	public override void WriteProcessingInstruction(string name, string text)
	{
		InnerWriter.WriteProcessingInstruction(name, text);
	}

	public override void WriteEntityRef(string name)
	{
		InnerWriter.WriteEntityRef(name);
	}

	public override void WriteCharEntity(char ch)
	{
		InnerWriter.WriteCharEntity(ch);
	}

	public override void WriteWhitespace(string ws)
	{
		InnerWriter.WriteWhitespace(ws);
	}

	public override void WriteString(string text)
	{
		InnerWriter.WriteString(text);
	}

	public override void WriteSurrogateCharEntity(char lowChar, char highChar)
	{
		InnerWriter.WriteSurrogateCharEntity(lowChar, highChar);
	}

	public override void WriteChars(char[] buffer, int index, int count)
	{
		InnerWriter.WriteChars(buffer, index, count);
	}

	public override void WriteRaw(char[] buffer, int index, int count)
	{
		InnerWriter.WriteRaw(buffer, index, count);
	}

	public override void WriteRaw(string data)
	{
		InnerWriter.WriteRaw(data);
	}

	public override void WriteBase64(byte[] buffer, int index, int count)
	{
		InnerWriter.WriteBase64(buffer, index, count);
	}

	public override void Close()
	{
		// The inner writer is closed first; if that throws, the event is not raised.
		InnerWriter.Close();
		OnClosed();
	}

	public override void Flush()
	{
		InnerWriter.Flush();
		// Depth is also 0 before any element is written, so a Flush at the very start raises the
		// event.
		if (_closeOnFlush && _depth == 0)
			OnClosed();
	}

	public override string LookupPrefix(string ns)
	{
		return InnerWriter.LookupPrefix(ns);
	}

	public override void WriteValue(object value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(string value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(bool value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(DateTime value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(double value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(int value)
	{
		InnerWriter.WriteValue(value);
	}

	public override void WriteValue(long value)
	{
		InnerWriter.WriteValue(value);
	}

	protected XmlWriter GetInnerWriter()
	{
		return InnerWriter;
	}

	protected void SetInnerWriter(XmlWriter writer)
	{
		InnerWriter = writer;
	}
}
