using System.IO;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

/// <summary>Writes a document in exclusive canonical form by XmlNodeWriter, or the nodes of it that a NodeFilter made from a node list lets through by XmlDsigExcC14NTransform (XmlNodeWriter writes whole subtrees only).</summary>
internal sealed class NodeListSerializer
{
    private readonly IWriteTarget target;
    private readonly NamespaceStack namespaces;
    private readonly ElementScope scope;
    private readonly string inclusivePrefixes;
    private readonly NodeFilter filter;
    private readonly bool fromNodeList;

    public NodeListSerializer(IWriteTarget target, NamespaceStack namespaces, ElementScope scope, string inclusivePrefixes, NodeFilter filter, bool fromNodeList)
    {
        this.target = target;
        this.namespaces = namespaces;
        this.scope = scope;
        this.inclusivePrefixes = inclusivePrefixes;
        this.filter = filter;
        this.fromNodeList = fromNodeList;
    }

    public void bau(XmlDocument document)
    {
        if (!fromNodeList)
        {
            new XmlNodeWriter(target, namespaces, scope, inclusivePrefixes, filter.IncludesComments()).Write(document);
            return;
        }
        XmlNodeArrayList nodes = new XmlNodeArrayList();
        Collect(document, nodes);
        XmlDsigExcC14NTransform transform = new XmlDsigExcC14NTransform(true, inclusivePrefixes);
        transform.LoadInput(nodes);
        using (StreamReader output = new StreamReader((Stream)transform.GetOutput(typeof(Stream)), Encoding.UTF8))
        {
            target.WriteString(output.ReadToEnd());
        }
    }

    /// <summary>The node set: every node and attribute under the given node that the filter lets through.</summary>
    private void Collect(XmlNode node, XmlNodeArrayList nodes)
    {
        if (filter.Matches(node))
        {
            nodes.Add(node);
        }
        if (node.Attributes != null)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (filter.Matches(attribute))
                {
                    nodes.Add(attribute);
                }
            }
        }
        for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
        {
            Collect(child, nodes);
        }
    }
}

internal sealed partial class NodeFilter
{
    /// <summary>Whether comments are let through: the modes made with includeComments (All, Targeted).</summary>
    public bool IncludesComments()
    {
        return mode == NodeFilterMode.All || mode == NodeFilterMode.Targeted;
    }
}
