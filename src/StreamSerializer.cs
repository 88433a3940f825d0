using System.Xml;

/// <summary>Writes what an XmlReader reads in exclusive canonical form: read into a document, then written by XmlNodeWriter.</summary>
internal sealed class StreamSerializer
{
    private readonly IWriteTarget target;
    private readonly NamespaceStack namespaces;
    private readonly ElementScope scope;
    private readonly string inclusivePrefixes;
    private readonly bool includeComments;

    public StreamSerializer(IWriteTarget target, NamespaceStack namespaces, ElementScope scope, string inclusivePrefixes, bool includeComments, bool fromStream)
    {
        this.target = target;
        this.namespaces = namespaces;
        this.scope = scope;
        this.inclusivePrefixes = inclusivePrefixes;
        this.includeComments = includeComments;
    }

    public void brl(XmlReader reader)
    {
        XmlDocument document = new XmlDocument();
        document.PreserveWhitespace = true;
        document.Load(reader);
        new XmlNodeWriter(target, namespaces, scope, inclusivePrefixes, includeComments).Write(document);
    }
}
