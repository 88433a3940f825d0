/*
 * Loads and saves an XmlDocument stored as a multipart package. LoadFromXopPackage reads the
 * boundary and start id from the content type, wraps the stream in a MultipartReader and
 * MtomPartReader, and loads the start part as XML. Elements that match a fixed local name and
 * namespace are collected while loading. Afterwards, ResolveIncludes swaps each one for a
 * XopContentsNode that refers to its content id. Every text node is created as a XopContentsNode.
 * Writers from GetWriterForNode call OnWriterClosed when closed, which makes the writer the
 * package and resolves includes again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
namespace Microsoft.Web.Services3.Mime
{
	public class XopDocument : XmlDocument
	{
		/// <summary>
		/// Holds the part reader of the loaded package, or the last closed node writer after
		/// ReplacePackage.
		/// </summary>
		private MimeReaderBase package;
		/// <summary>
		/// When not null, LoadRootPart reads the root XML from this stream in place of the part's
		/// own data stream.
		/// </summary>
		private MemoryStream bufferedStream;
		/// <summary>
		/// Include elements collected by CreateElement during loading; null until the first one is
		/// found.
		/// </summary>
		private List<XmlElement> includeElements;
		/// <summary>
		/// Set to true only around Load in LoadRootPart; CreateElement accepts include elements
		/// only while it is set.
		/// </summary>
		private bool loading;
		/// <summary>
		/// Null means the Encoding getter falls back to UTF-8 without a byte order mark.
		/// </summary>
		private Encoding encoding;
		internal bool IsLoading()
		{
			return loading;
		}


		internal void SetLoading(bool value)
		{
			loading = value;
		}


		internal MimeReaderBase GetPackage()
		{
			return package;
		}


		internal void SetPackage(MimeReaderBase value)
		{
			package = value;
		}


		private void ResetPackage()
		{
			package = null;
			bufferedStream = null;
		}
		private void ResetIncludes()
		{
			includeElements = null;
			bufferedStream = null;
		}
		/// <summary>
		/// Does nothing when no package has been loaded; the flag is passed on to
		/// ProcessRemainingParts unchanged.
		/// </summary>
		public void CompleteLoadFromXopPackage(bool saveUnreadToMemory)
		{
			if (package != null)
			{
				package.ProcessRemainingParts(saveUnreadToMemory);
			}
		}


		public void CompleteLoadFromXopPackage()
		{
			CompleteLoadFromXopPackage(false);
		}
		public virtual string LoadFromXopPackage(string contentType, System.IO.Stream stream)
		{
			if (contentType == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958898970));
			}
			if (stream == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958898957));
			}
			// Clears the package and include list from any earlier load so they do not mix with
			// the new package.
			ResetPackage();
			ResetIncludes();
			XopPartParameters context = new XopPartParameters(contentType);
			MultipartReader reader = new MultipartReader(stream, context.GetBoundary());
			SetPackage(new MtomPartReader(reader, context.GetStartId()));
			// Returns the type value read from the root part's content type parameters.
			return LoadRootPart(GetPackage().GetStartPart());
		}
		public virtual void SaveToXopPackage(System.IO.Stream stream, string infosetContentType, string boundary, string startId)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958898948));
			}
			XopWriter writer = new XopWriter(stream, Encoding, startId, infosetContentType, boundary);
			// The writer is asked to declare the namespace itself only when the document element
			// lacks this attribute.
			if (DocumentElement.GetAttributeNode(StringDecryptor.GetString(-1958898999), StringDecryptor.GetString(-1958898989)) == null)
			{
				writer.SetDeclareNamespace(true);
			}
			Save(writer);
		}
		public virtual XmlReader GetDocumentReader()
		{
			return new XopNodeReader(this);
		}
		public virtual XmlWriter GetDocumentWriter()
		{
			return GetWriterForNode(this);
		}
		protected virtual XmlReader GetReaderForNode(XmlNode node)
		{
			return new XopNodeReader(node);
		}
		protected virtual XmlWriter GetWriterForNode(XmlNode node)
		{
			// Clears collected includes so that OnWriterClosed resolves only elements gathered
			// after this writer was made.
			ResetIncludes();
			XopNodeWriter writer = new XopNodeWriter(this, node);
			writer.AddClosedHandler(new EventHandler(OnWriterClosed));
			return writer;
		}
		public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
		{
			XmlElement element = base.CreateElement(prefix, localName, namespaceURI);
			if (localName == StringDecryptor.GetString(-1958899017))
			{
				if (namespaceURI == StringDecryptor.GetString(-1958899067))
				{
					// Outside loading, creating a matching element throws XopDocumentException, so
					// such elements can only come from parsing.
					if (IsLoading())
					{
						if (includeElements == null)
						{
							includeElements = new List<XmlElement>();
						}
						includeElements.Add(element);
					}
					else
					{
						string format = StringDecryptor.GetString(-1958899087);
						object[] args = new object[2];
						args[0] = StringDecryptor.GetString(-1958899017);
						args[1] = StringDecryptor.GetString(-1958899067);
						throw new XopDocumentException(MessageFormatter.Format(format, args));
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Every text node is a XopContentsNode, including those made by Load.
		/// </summary>
		public override XmlText CreateTextNode(string text)
		{
			return new XopContentsNode(text, this);
		}
		public virtual XopContentsNode CreateBinaryNode(byte[] bytes)
		{
			return new XopContentsNode(bytes, this);
		}
		public virtual XopContentsNode CreateBinaryNode(System.IO.Stream stream)
		{
			return new XopContentsNode(stream, this);
		}
		public Encoding Encoding
		{
			get
			{
				if (encoding != null)
				{
					return encoding;
				}
				// Returns a new UTF-8 encoding without a byte order mark on each call while none
				// is set.
				return new UTF8Encoding(false);
			}


			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(StringDecryptor.GetString(-1958899073));
				}
				encoding = value;
				// Any UTF8Encoding, such as Encoding.UTF8 with its byte order mark, is stored as a
				// UTF8Encoding(false).
				if (encoding is UTF8Encoding)
				{
					encoding = new UTF8Encoding(false);
				}
			}


		}
		private string LoadRootPart(ReportFileBase part)
		{
			// The part's name is parsed as a content type: its identity must match a fixed value,
			// and a required parameter becomes the return value.
			string contentType = part.GetName();
			KeyValueParser parser = new KeyValueParser(contentType);
			if (parser.GetIdentity() != StringDecryptor.GetString(-1958898800))
			{
				string format = StringDecryptor.GetString(-1958899124);
				object[] args = new object[1];
				args[0] = contentType;
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
			if (!parser.GetValues().ContainsKey(StringDecryptor.GetString(-1958872566)))
			{
				string format = StringDecryptor.GetString(-1958899110);
				object[] args = new object[1];
				args[0] = contentType;
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
			string type = parser.GetValues()[StringDecryptor.GetString(-1958872566)];
			// An optional parameter, when present, sets the document encoding before the stream is
			// read.
			if (parser.GetValues().ContainsKey(StringDecryptor.GetString(-1958884161)))
			{
				Encoding = GetEncodingByName(parser.GetValues()[StringDecryptor.GetString(-1958884161)]);
			}
			ValidateRootPart(part);
			System.IO.Stream input = bufferedStream != null ? bufferedStream : part.GetDataStream();
			StreamReader reader = new StreamReader(input, Encoding);
			try
			{
				XmlTextReader xmlReader = new XmlTextReader(reader);
				// A root part that contains a DTD fails to load.
				xmlReader.ProhibitDtd = true;
				try
				{
					SetLoading(true);
					Load(xmlReader);
				}
				finally
				{
					// Loading is cleared even when Load throws, so later CreateElement calls
					// reject include elements again.
					SetLoading(false);
				}
			}
			finally
			{
				reader.Dispose();
			}
			// Runs after Load, so each collected include element already has its parent in the
			// tree.
			ResolveIncludes();
			return type;
		}
		private static Encoding GetEncodingByName(string name)
		{
			try
			{
				return Encoding.GetEncoding(name);
			}
			catch (NotSupportedException)
			{
				string format = StringDecryptor.GetString(-1958899160);
				object[] args = new object[1];
				args[0] = name;
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
		}
		internal Stream GetContentStream(string contentId)
		{
			ReportFileBase part = GetPackage().GetPartById(contentId);
			if (part == null)
			{
				// Returns null when the package has no part with this id; a found part must pass
				// ValidateAttachmentPart first.
				return null;
			}
			ValidateAttachmentPart(part);
			return part.GetDataStream();
		}
		private void OnWriterClosed(object sender, EventArgs e)
		{
			XopNodeWriter writer = sender as XopNodeWriter;
			// Closes the writer's output, then makes the writer the package so later lookups by
			// content id go through it.
			writer.GetOutput().Close();
			ReplacePackage(writer);
			ResolveIncludes();
		}
		private void ResolveIncludes()
		{
			if (includeElements != null)
			{
				List<string> contentIds = new List<string>(includeElements.Count);
				foreach (XmlElement include in includeElements)
				{
					ValidateIncludeElement(include);
					// The content id comes from a fixed attribute, normalised by ContentIdHelper.
					string contentId = ContentIdHelper.GetContentId(include.Attributes[StringDecryptor.GetString(-1958899146)].Value);
					// Two includes that give the same content id make the second one throw, so
					// each id is replaced at most once.
					if (contentIds.Contains(contentId))
					{
						string format = StringDecryptor.GetString(-1958899197);
						object[] args = new object[1];
						args[0] = contentId;
						throw new XopDocumentException(MessageFormatter.Format(format, args));
					}
					contentIds.Add(contentId);
					XmlNode parent = include.ParentNode;
					XopContentsNode node = new XopContentsNode(this, contentId);
					// While HideData is set, any read of Data during ReplaceChild returns an empty
					// string instead of reading the content.
					node.HideData = true;
					parent.ReplaceChild(node, include);
					node.HideData = false;
				}
			}
		}
		internal void ApplyCharset(string charset, bool strict)
		{
			Encoding charsetEncoding = EncodingResolver.GetEncoding(charset);
			if (encoding != null)
			{
				// Encodings are compared by EncodingName; a mismatch throws only when strict, and
				// otherwise the encoding already set wins.
				if (charsetEncoding != null && encoding.EncodingName != charsetEncoding.EncodingName)
				{
					if (strict)
					{
						throw new WseSoapHeaderException(StringDecryptor.GetString(-1958899183), SoapException.ClientFaultCode, new Exception(MessageFormatter.Format(StringDecryptor.GetString(-1958899201))));
					}
				}
			}
			else
			{
				// With no encoding set and an unknown charset, this falls back to Encoding.UTF8,
				// which the setter stores as UTF8Encoding(false).
				if (charsetEncoding == null)
				{
					charsetEncoding = Encoding.UTF8;
				}
				Encoding = charsetEncoding;
			}
		}
		private void ReplacePackage(MimeReaderBase value)
		{
			package = value;
		}
		private void ValidateAttachmentPart(ReportFileBase part)
		{
			if (part.GetContentType() == null)
			{
				string format = StringDecryptor.GetString(-1958898387);
				object[] args = new object[1];
				args[0] = StringDecryptor.GetString(-1958897852);
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
			// An attachment part must have a content type equal to one fixed value, compared
			// without regard to case.
			if (string.Compare(part.GetContentType().ToLower(CultureInfo.InvariantCulture), StringDecryptor.GetString(-1958898304), StringComparison.OrdinalIgnoreCase) != 0)
			{
				string format = StringDecryptor.GetString(-1958899254);
				object[] args = new object[1];
				args[0] = part.GetContentType();
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
		}
		private void ValidateRootPart(ReportFileBase part)
		{
			if (part.GetContentType() == null)
			{
				string format = StringDecryptor.GetString(-1958898387);
				object[] args = new object[1];
				args[0] = StringDecryptor.GetString(-1958897852);
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
			// The root part's content type may match any one of three fixed values, compared
			// without regard to case.
			if (string.Compare(part.GetContentType().ToLower(), StringDecryptor.GetString(-1958898304), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(part.GetContentType().ToLower(), StringDecryptor.GetString(-1958899240), StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(part.GetContentType().ToLower(), StringDecryptor.GetString(-1958899291), StringComparison.OrdinalIgnoreCase) != 0)
			{
				string format = StringDecryptor.GetString(-1958899282);
				object[] args = new object[1];
				args[0] = part.GetContentType();
				throw new XopDocumentException(MessageFormatter.Format(format, args));
			}
		}
		private void ValidateIncludeElement(XmlElement element)
		{
			// The include element must have the fixed attribute. It must also have no attribute
			// and no child element in the fixed namespace.
			if (!element.HasAttribute(StringDecryptor.GetString(-1958899146)))
			{
				throw new XopDocumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958899268)));
			}
			if (element.HasAttributes)
			{
				foreach (XmlAttribute attribute in element.Attributes)
				{
					if (attribute.NamespaceURI == StringDecryptor.GetString(-1958899067))
					{
						throw new XopDocumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958899318)));
					}
				}
			}
			if (element.HasChildNodes)
			{
				foreach (XmlNode child in element.ChildNodes)
				{
					if (child.NodeType == XmlNodeType.Element && child.NamespaceURI == StringDecryptor.GetString(-1958899067))
					{
						throw new XopDocumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958899304)));
					}
				}
			}
		}


	}
}
