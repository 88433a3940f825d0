using System.IO;
using System.Xml;

// XmlTextWriter has no constructor without arguments: the writer writes to a text writer.
internal sealed partial class NamespaceSafeXmlWriter : XmlTextWriter {
    public NamespaceSafeXmlWriter (TextWriter writer) : base(writer) {
    }
}
