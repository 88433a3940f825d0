using System.IO;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

/// <summary>Writes a document, or the nodes of it that a NodeFilter made from a node list lets through, in exclusive canonical form by XmlDsigExcC14NTransform.</summary>
internal sealed class NodeListSerializer
{
    private readonly IWriteTarget target;
    private readonly string inclusivePrefixes;
    private readonly NodeFilter filter;
    private readonly bool fromNodeList;

    public NodeListSerializer(IWriteTarget target, NamespaceStack namespaces, ElementScope scope, string inclusivePrefixes, NodeFilter filter, bool fromNodeList)
    {
        this.target = target;
        this.inclusivePrefixes = inclusivePrefixes;
        this.filter = filter;
        this.fromNodeList = fromNodeList;
    }

    public void bau(XmlDocument document)
    {
        XmlDsigExcC14NTransform transform;
        if (fromNodeList)
        {
            XmlNodeArrayList nodes = new XmlNodeArrayList();
            Collect(document, nodes);
            transform = new XmlDsigExcC14NTransform(true, inclusivePrefixes);
            transform.LoadInput(nodes);
        }
        else
        {
            // The whole document: the filter keeps every node, and comments only where it keeps a comment.
            transform = new XmlDsigExcC14NTransform(filter.Matches(document.CreateComment(string.Empty)), inclusivePrefixes);
            transform.LoadInput(document);
        }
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
