using System;
using System.Xml;

//-----------------------------------------------------------------------
sealed class XmlTreeWriter : XmlVisitorBase
//-----------------------------------------------------------------------
{
  private readonly NamespaceWriter namespaceWriter;
  private EscapeMode state;
  private readonly EscapingTextWriter writer;
  private int depth;
  private readonly AttributeBuffer attributes;
  private readonly string[] excl_sp;
  private XmlNode currentNode;
  private bool with_comments;

  //---------------------------------------------------------------------
  public XmlTreeWriter(EscapingTextWriter writer_, NamespaceWriter namespaceWriter_, AttributeBuffer attributes_, string excl_sp_, bool with_comments_)
  //---------------------------------------------------------------------
  {
      writer = writer_;
      namespaceWriter = namespaceWriter_;
      attributes = attributes_;
      state = EscapeMode.LOOKFORUSER;
      this.excl_sp = XmlHelper.arp(excl_sp_);
      with_comments = with_comments_;
  }

  //-------------------------------------------------------------------
  public string GetCurrentNodeName()
  //-------------------------------------------------------------------
  {
      return currentNode.Name;
  }
  //-------------------------------------------------------------------
  public string LookupNamespaceUri(string prefix)
  //-------------------------------------------------------------------
  {
      string ns = null;
      if (prefix.Length > 0) {
          if (currentNode.Prefix == prefix) {
              ns = currentNode.NamespaceURI;
          } else {
              if (currentNode is XmlElement && ((XmlElement)currentNode).HasAttributes) {
                  foreach (XmlAttribute xa in currentNode.Attributes) {
                      if (xa.Prefix == prefix) {
                          ns = xa.NamespaceURI;
                      }
                  }
              }
          }
      }
      if (ns == null) {
          ns = currentNode.GetNamespaceOfPrefix(prefix);
      }
      return ns;
  }

  //-------------------------------------------------------------------
  public void WriteNode( XmlNode node)
  //-------------------------------------------------------------------
  {
      serialize_spml_tofile(node);
  }

  //-------------------------------------------------------------------
  private void serialize_spml_tofile(XmlNode node)
  //-------------------------------------------------------------------
  {
      switch (node.NodeType) {
      case XmlNodeType.Attribute://2
          break;
      case XmlNodeType.CDATA://4
          serialize_CDATA_tofile(node as XmlCDataSection);
          break;
      case XmlNodeType.Comment://8
          serialize_Comment_tofile(node as XmlComment);
          break;
      case XmlNodeType.Document://9
          serialize_spml_file_beginning(node as XmlDocument);
          break;
      case XmlNodeType.Element://1
          serialize_spml_file_element(node as XmlElement);
          break;
      case XmlNodeType.EntityReference://5
          serialize_EntityReference_tofile(node as XmlEntityReference);
          break;
      case XmlNodeType.ProcessingInstruction://7
          serialize_ProcessingInstruction(node as XmlProcessingInstruction);
          break;
      case XmlNodeType.SignificantWhitespace://14
          serialize_SignificantWhitespace_tofile(node as XmlSignificantWhitespace);
          break;
      case XmlNodeType.Text://3
          serialize_Text_tofile(node as XmlText);
          break;
      case XmlNodeType.Whitespace://13
          serialize_WhiteSpace_tofile(node as XmlWhitespace);
          break;
      default:
      case XmlNodeType.Entity://6
      case XmlNodeType.DocumentType://10
      case XmlNodeType.DocumentFragment://11
      case XmlNodeType.Notation://12
          serialize_Default_tofile(node);
          break;
      }
  }
  //-------------------------------------------------------------------
  private void serialize_CDATA_tofile(XmlCDataSection node)
  //-------------------------------------------------------------------
  {
      writer.bhw(node.Data, EscapingTextWriter.AttributeMode.CData);
  }
  //-------------------------------------------------------------------
  private void serialize_Comment_tofile(XmlComment node)
  //-------------------------------------------------------------------
  {
      if (with_comments) {
          writer.WriteStartElement(node.Value, state);
      }
  }
  //-------------------------------------------------------------------
  private void serialize_spml_file_beginning(XmlDocument node)
  //-------------------------------------------------------------------
  {
      state = EscapeMode.LOOKFORUSER;
      for (XmlNode xn = node.FirstChild; xn != null; xn = xn.NextSibling) {
          if (xn.NodeType == XmlNodeType.Element) {
              state = EscapeMode.INSIDED;
              serialize_spml_tofile(xn);
              state = EscapeMode.AFTERELEMENT;
          } else {
              serialize_spml_tofile(xn);
          }
      }
  }
  //-------------------------------------------------------------------
  private void serialize_spml_file_element(XmlElement node)
  //-------------------------------------------------------------------
  {
      state = EscapeMode.INSIDED;

      namespaceWriter.biw();
      attributes.Reset();
      if (node.HasAttributes) {
          // save attributes
          XmlAttributeCollection atts = node.Attributes;
          for (int i = atts.Count - 1; i >= 0; i--) {
              XmlAttribute xa = atts[i];
              string prefix = null;
              string uri = null;
              if (XmlHelper.arm(xa, ref prefix, ref uri)) {
                  namespaceWriter.bis(prefix, uri);
              }
              else {
                  if (xa.Prefix == null || xa.Prefix.Length == 0) {
                      if (xa.NamespaceURI.Length > 0) {
                          prefix = node.GetPrefixOfNamespace(xa.NamespaceURI);
                          XmlAttribute xa2 = node.OwnerDocument.CreateAttribute(prefix, xa.LocalName, xa.NamespaceURI);
                          xa2.InnerText = xa.InnerText;
                          xa = xa2;
                      }
                  }
                  attributes.AddAttribute(xa);
              }
          }
      }
      // catch default namespace
      if (node.Prefix != null && node.Prefix.Length == 0) {
          namespaceWriter.bis(node.Prefix, node.NamespaceURI);
      }
      this.currentNode = node;
      if (excl_sp != null) {
          for (int i = 0; i < excl_sp.Length; i++) {
              namespaceWriter.bjb(excl_sp[i], true, this);
          }
      }
      namespaceWriter.bjc(node.Prefix, true, this);
      for (int i = 0; i < attributes.GetCount(); i++) {
          string prefix = attributes.GetPrefixAt(i);
          if(prefix.Length > 0)
              namespaceWriter.bjc(prefix, true, this);
      }
      // save Element
      writer.WriteChar('<');
      writer.bhq(node.Name);
      namespaceWriter.bje(writer);
      attributes.Sort();
      attributes.WriteTo(writer);
      writer.WriteChar('>');
      ++depth;
      for (XmlNode xn = node.FirstChild; xn != null; xn = xn.NextSibling) {
          serialize_spml_tofile(xn);
      }
      --depth;
      writer.bhq((@"</")); writer.bhq(node.Name); writer.WriteChar('>');

      namespaceWriter.bix();
  }
  //-------------------------------------------------------------------
  private void serialize_EntityReference_tofile(XmlEntityReference node)
  //-------------------------------------------------------------------
  {
      serialize_Default_tofile(node);
  }
  //-------------------------------------------------------------------
  private void serialize_Default_tofile(XmlNode node)
  //-------------------------------------------------------------------
  {
      for (XmlNode xn = node.FirstChild; xn != null; xn = xn.NextSibling) {
          serialize_spml_tofile(xn);
      }
  }
  //-------------------------------------------------------------------
  private void serialize_ProcessingInstruction(XmlProcessingInstruction node)
  //-------------------------------------------------------------------
  {
      writer.WriteAttribute(node.Name, node.Value, state);
  }
  //-------------------------------------------------------------------
  private void serialize_SignificantWhitespace_tofile(XmlSignificantWhitespace node)
  //-------------------------------------------------------------------
  {
      if (state == EscapeMode.INSIDED) {
          writer.bhu(node.Value);
      }
  }
  //-------------------------------------------------------------------
  private void serialize_Text_tofile(XmlText node)
  //-------------------------------------------------------------------
  {
      writer.bhw(node.Value, EscapingTextWriter.AttributeMode.Text);
  }
  //-------------------------------------------------------------------
  private void serialize_WhiteSpace_tofile(XmlWhitespace node)
  //-------------------------------------------------------------------
  {
      if (state == EscapeMode.INSIDED) {
          writer.bhu(node.Value);
      }
  }
}
