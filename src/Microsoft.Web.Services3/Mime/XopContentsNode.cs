/*
 * An XML text node whose value lives in a XopContent, which can be filled from a string, a byte
 * array, a stream or a content id reference. Data, BinaryData and BinaryStream all read and write
 * through that one content object. On save, the node hands itself to a XopWriter unless the
 * content is already in the Base64 state, so it is written as plain text only in the fallback
 * cases.
 */
namespace Microsoft.Web.Services3.Mime
{
	public class XopContentsNode : System.Xml.XmlText
	{
		/// <summary>
		/// When true, Data returns an empty string without reading the content.
		/// </summary>
		private bool hideData;
		private bool locked;
		private XopContent content;
		internal XopContentsNode(string text, XopDocument document) : base(text, document)
		{
			content = new XopContent(this);
			content.SetText(text);
		}
		internal XopContentsNode(byte[] bytes, XopDocument document) : base(string.Empty, document)
		{
			content = new XopContent(this);
			content.SetBytes(bytes);
		}
		internal XopContentsNode(System.IO.Stream stream, XopDocument document) : base(string.Empty, document)
		{
			content = new XopContent(this);
			content.SetStream(stream);
		}
		/// <summary>
		/// Builds a node that refers to a package part by content id; XopDocument.ResolveIncludes
		/// creates these to replace include elements.
		/// </summary>
		internal XopContentsNode(XopDocument document, string contentId) : base(string.Empty, document)
		{
			content = new XopContent(this);
			content.SetReference(contentId);
		}
		public bool HideData
		{
			get
			{
				return hideData;
			}


			set
			{
				hideData = value;
			}


		}
		public bool Locked
		{
			get
			{
				return locked;
			}


			set
			{
				locked = value;
			}


		}
		internal XopContent GetContents()
		{
			return content;
		}


		public virtual byte[] BinaryData
		{
			get
			{
				return content.AsBytes();
			}


			set
			{
				content.SetBytes(value);
			}


		}
		public virtual System.IO.Stream BinaryStream
		{
			get
			{
				return content.AsStream();
			}


			set
			{
				content.SetStream(value);
			}


		}
		public override string Data
		{
			get
			{
				if (HideData)
				{
					return string.Empty;
				}
				// Copies the content's text into the base XmlText so the inherited value stays in
				// step with the content.
				string a = content.GetText();
				base.Data = a;
				return base.Data;
			}


			set
			{
				content.SetText(value);
				base.Data = value;
			}


		}
		public override void WriteTo(System.Xml.XmlWriter w)
		{
			XopWriter writer = w as XopWriter;
			// The node goes through the base text path if the writer is not a XopWriter, the
			// content is already Base64, or the writer is not writing an element start tag.
			if (w == null || writer == null || content.GetState() == XopContent.ContentState.Base64 || w.WriteState != System.Xml.WriteState.Element)
			{
				base.WriteTo(w);
				return;
			}
			writer.WriteContentsNode(this);
		}


	}
}
