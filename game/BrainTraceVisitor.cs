/*
 * Walks behavior-tree nodes and tracks nesting depth through push and pop. For every visited node
 * whose status is RUNNING, it builds a line made of one '+' per current depth level followed by
 * the node's runtime type name.
 */
using System.Text;
using UnityEngine;

namespace game {
public class BrainTraceVisitor : bhl.BehaviorVisitor {
    /// <summary>
    /// Current nesting depth. push raises it and pop lowers it, so the calls must stay paired
    /// around each subtree.
    /// </summary>
    int level = 0;

    public BrainTraceVisitor() {
    }

    public void push() {
        ++level;
    }

    public void pop() {
        --level;
    }

    public void visit(bhl.BehaviorTreeNode node) {
        trace(node);
    }

    public void visit(bhl.BehaviorTreeInternalNode node) {
        trace(node);
    }

    void trace(bhl.BehaviorTreeNode node) {
        // Nodes that are not RUNNING are skipped, so only the active path is traced.
        if(node.getStatus() != bhl.BHS.RUNNING) { return; }
        StringBuilder sb = new StringBuilder();
        for(int i = 0; i < level; ++i) {
            sb.Append("+");
        }
        sb.Append(node.GetType().Name);
    }
}

}
