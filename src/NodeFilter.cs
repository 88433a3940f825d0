/*
 * Decides whether an XML node passes a filter. Depending on the constructor used, it passes every
 * node, every non-comment node, or only the given target nodes, with or without comments. The
 * targeted constructor stores the targets as hashtable keys and keeps the owner document of the
 * first target that has one.
 */
using System.Xml;

internal sealed partial class NodeFilter
{
	enum NodeFilterMode
	{
		All,
		NoComments,
		Targeted,
		TargetedNoComments
	}

	private XmlDocument doc;
	private System.Collections.Hashtable nodes;
	private NodeFilterMode mode;

	public NodeFilter(bool includeComments)
	{
		this.mode = includeComments ? NodeFilterMode.All
			: NodeFilterMode.NoComments;
	}

	public NodeFilter (bool includeComments,
					   XmlNodeList targets)
	{
		this.mode = includeComments ? NodeFilterMode.Targeted
			: NodeFilterMode.TargetedNoComments;
		this.nodes = new System.Collections.Hashtable ();

		bool firstTime = true;
		foreach (XmlNode node in targets)
		{
			// Only the keys are used for lookup in Matches; the stored values stay null.
			this.nodes [node] = null;
			if (firstTime && node.OwnerDocument != null) {
				this.doc = node.OwnerDocument;
				firstTime = false;
			}
		}
	}

	/// <summary>
	/// Null after the untargeted constructor, and also null when no target had an owner document.
	/// </summary>
	public XmlDocument GetDocument ()
	{
		return this.doc;
	}

	public bool Matches (XmlNode node)
	{
		switch (this.mode)
		{
			case NodeFilterMode.All:
				return true;

			case NodeFilterMode.NoComments:
				// excludes comments
				return (node.NodeType != XmlNodeType.Comment);

			case NodeFilterMode.Targeted:
				// only the target nodes
				return (this.nodes.ContainsKey(node));

			case NodeFilterMode.TargetedNoComments:
				// only the target nodes, without comments
				return ((node.NodeType != XmlNodeType.Comment)
						&& (this.nodes.ContainsKey(node)));
		}

		return false;
	}
}
