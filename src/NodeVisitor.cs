// A node of a circular doubly linked list; a list is held by its sentinel node (DispatchTarget).
internal class NodeVisitor
{
    private NodeVisitor next;
    private NodeVisitor previous;

    // What the node carries (the enumerator's Current).
    internal object extension;

    internal NodeVisitor()
    {
        next = previous = this;
    }

    internal NodeVisitor GetNext() => next;

    // Links this node in right after the sentinel given: at the front of its list.
    internal void VisitFirst(NodeVisitor sentinel)
    {
        previous = sentinel;
        next = sentinel.next;
        sentinel.next.previous = this;
        sentinel.next = this;
    }

    // Links this node in right before the sentinel given: at the end of its list.
    internal void VisitSecond(NodeVisitor sentinel)
    {
        next = sentinel;
        previous = sentinel.previous;
        sentinel.previous.next = this;
        sentinel.previous = this;
    }

    // Takes this node out of its list.
    internal void Unlink()
    {
        previous.next = next;
        next.previous = previous;
        next = previous = this;
    }
}
