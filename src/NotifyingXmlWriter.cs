/*
 * Wraps another XmlWriter, forwarding every write, property and lookup to it while counting how
 * deeply elements are nested. The constructor installs the inner writer and two flags. One flag
 * suppresses the document-level calls (declaration, end of document, doctype); the other lets
 * Flush signal completion. Subscribers register through AddClosed and RemoveClosed. OnClosed
 * raises their handler from Close, or from a Flush at depth zero, and then sets a flag so that
 * later calls do not raise it again.
 */
using System;
using System.Xml;

/* NotifyingXmlWriter class:
   - extends XmlWriter and provides custom versions of all the public methods
   - each method calls its wrapped XmlWriter counterpart with the same arguments (to actually write to the stream)
   - also counts the element depth (WriteStartElement() and WriteEndElement() change the element depth)
   - the closed event is raised once, on Close() or on a Flush() with the element depth back at zero
 */

internal class NotifyingXmlWriter : XmlWriter
{
	#region Constructors
	/// <summary>
	/// Stores the wrapped writer through SetInner, and every forwarding member depends on it;
	/// nothing here checks it against null.
	/// </summary>
	internal NotifyingXmlWriter(XmlWriter textWriter, bool checkCharacters, bool writeDateonQuit) 
		: base()
	{
		SetInner(textWriter);
		this.checkCharacters = checkCharacters;
		this.writeDateonQuit = writeDateonQuit;
	}
	#endregion // Constructors
	
	#region Closed event
	/// <summary>
	/// Synchronized locks on this instance, so concurrent AddClosed and RemoveClosed calls do not
	/// lose each other's delegate combinations.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddClosed(EventHandler eh)
	{
		disposedEvent += eh;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveClosed(EventHandler eh)
	{
		disposedEvent -= eh;
	}

	/// <summary>
	/// Runs the handlers first and only then sets disposed, so a handler that throws leaves
	/// disposed false, and a later Close or Flush can raise the event again.
	/// </summary>
	protected virtual void OnClosed()
	{
		if (!disposed)
		{
			if (disposedEvent != null)
			{
				disposedEvent(this, EventArgs.Empty);
			}
			disposed = true;
		}
	}
	#endregion // Closed event
	#region XmlWriter members
	public override XmlWriterSettings Settings 
	{
		get { return Inner.Settings; }
	}

	public override WriteState WriteState 
	{
		get { return Inner.WriteState; }
	}

	public override XmlSpace XmlSpace 
	{
		get { return Inner.XmlSpace; }
	}

	public override string XmlLang 
	{
		get	{ return Inner.XmlLang; }
	}

	public override void WriteStartDocument() 
	{
		// When checkCharacters is true, the declaration is not passed on and the inner writer
		// never sees a document start; the same test guards the other document-level methods
		// below.
		if (!checkCharacters)
		{
			Inner.WriteStartDocument();
		}
	}

	public override void WriteStartDocument(bool standalone) 
	{
		if (!checkCharacters)
		{
			Inner.WriteStartDocument(standalone);
		}
	}

	public override void WriteEndDocument() 
	{
		if (!checkCharacters)
		{
			Inner.WriteEndDocument();
		}
	}

	public override void WriteDocType(string name, string pubid, string sysid, string subset) 
	{
		if (!checkCharacters)
		{
			Inner.WriteDocType(name, pubid, sysid, subset);
		}
	}

	public override void WriteStartElement(string prefix, string localName, string ns) 
	{
		// Depth rises before the inner call, so it still counts the element if the inner writer
		// throws; for example, start a, start b, end, end takes it 1, 2, 1, 0.
		elementDepth++;
		Inner.WriteStartElement(prefix, localName, ns);
	}

	public override void WriteEndElement() 
	{
		// There is no lower bound, so an unmatched end call drives the count below zero, and Flush
		// then sees no zero until further starts even it out.
		elementDepth--;
		Inner.WriteEndElement();
	}

	public override void WriteFullEndElement() 
	{
		elementDepth--;
		Inner.WriteFullEndElement();
	}

	public override void WriteStartAttribute(string prefix, string localName, string ns) 
	{
		Inner.WriteStartAttribute(prefix, localName, ns);
	}

	public override void WriteEndAttribute() 
	{
		Inner.WriteEndAttribute();
	}

	public override void WriteCData(string text) 
	{
		Inner.WriteCData(text);
	}

	public override void WriteComment(string text) 
	{
		Inner.WriteComment(text);
	}

	public override void WriteProcessingInstruction(string name, string text) 
	{
		Inner.WriteProcessingInstruction(name, text);
	}

	public override void WriteEntityRef(string name) 
	{
		Inner.WriteEntityRef(name);
	}

	public override void WriteCharEntity(char ch) 
	{
		Inner.WriteCharEntity(ch);
	}

	public override void WriteWhitespace(string ws) 
	{
		Inner.WriteWhitespace(ws);
	}

	public override void WriteString(string text) 
	{
		Inner.WriteString(text);
	}

	public override void WriteSurrogateCharEntity(char lowChar, char highChar) 
	{
		Inner.WriteSurrogateCharEntity(lowChar, highChar);
	}

	public override void WriteChars(char[] buffer, int index, int count) 
	{
		Inner.WriteChars(buffer, index, count);
	}

	public override void WriteRaw(char[] buffer, int index, int count) 
	{
		Inner.WriteRaw(buffer, index, count);
	}

	public override void WriteRaw(string data) 
	{
		Inner.WriteRaw(data);
	}

	public override void WriteBase64(byte[] buffer, int index, int count) 
	{
		Inner.WriteBase64(buffer, index, count);
	}

	public override void Close()
	{
		// The inner writer is closed before the event, so handlers see it closed; if Inner.Close
		// throws, the event is not raised.
		Inner.Close();
		OnClosed();
    }

	public override void Flush()
	{
		// Flushing first lets handlers observe all written output; a Flush before any element is
		// opened is also at depth zero and raises the event.
		Inner.Flush();
		if (writeDateonQuit)
		{
			// only raise the event when the element depth is back at zero
			if (elementDepth == 0)
			{
				OnClosed();
			}
		}					
	}

	public override string LookupPrefix(string ns) 
	{
		return Inner.LookupPrefix(ns);
	}

	public override void WriteValue(object value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(string value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(bool value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(DateTime value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(double value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(int value) 
	{
		Inner.WriteValue(value);
	}

	public override void WriteValue(long value) 
	{
		Inner.WriteValue(value);
	}
	#endregion // XmlWriter members

	#region Protected accessors
	/// <summary>
	/// Subclasses read and replace the wrapped writer through these accessors; replacing it resets
	/// neither the element depth nor the disposed flag.
	/// </summary>
	protected XmlWriter GetInner() 
	{
		return Inner;
	}

	protected void SetInner(XmlWriter baseWriter) 
	{
		Inner = baseWriter;
	}
	#endregion // Protected accessors

	#region Private variables
	protected XmlWriter Inner = null;
	private int  elementDepth	= 0;
	/* Checkcharacters:
	 * true - removes the header (<? ... ?>
	 * false - writes the header
	 * */
	private bool checkCharacters   = false;
	/* writeDateonQuit:
	 * true - raises the closed event on a flush at element depth zero
	 * false - no event on flush
	 * */
	private bool writeDateonQuit   = false;
	/// <summary>
	/// Records that the event has been raised; nothing clears it again.
	/// </summary>
	private bool disposed		   = false;
	private EventHandler disposedEvent = null;		
	#endregion // Private variables
}
