using System.Collections;

/// <summary>
/// A vertex of a <see cref="ReferenceGraph"/>: its value, the nodes it depends on and its state in a topological sort.
/// </summary>
internal sealed class GraphNode {
    private readonly object value;
    private readonly ArrayList dependencies = new ArrayList();
    private bool visiting;
    private bool visited;

    internal GraphNode (object value) {
        this.value = value;
    }

    internal object GetValue () { return value; }
    internal ArrayList GetDependencies () { return dependencies; }
    internal bool IsVisiting () { return visiting; }
    internal void SetVisiting (bool value) { visiting = value; }
    internal bool IsVisited () { return visited; }
    internal void SetVisited (bool value) { visited = value; }
}
