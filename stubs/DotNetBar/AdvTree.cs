// Stand-in for DevComponents AdvTree (part of DotNetBar), written from this project's callers:
// a Node is a Windows Forms TreeNode whose Nodes and Parent are typed as Node, and AdvTree is a
// TreeView that shows such nodes.
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView
    {
    }

    public class Node : TreeNode
    {
        public new NodeCollection Nodes { get { return new NodeCollection(base.Nodes); } }
        public new Node Parent { get { return base.Parent as Node; } }
        /// <summary>The node's menu: a ContextMenu or a ContextMenuStrip.</summary>
        public new object ContextMenu
        {
            get { return (object)ContextMenuStrip ?? base.ContextMenu; }
            set { ContextMenuStrip = value as ContextMenuStrip; base.ContextMenu = value as System.Windows.Forms.ContextMenu; }
        }
        /// <summary>Whether the node wants a check box; kept for the caller (the tree shows none).</summary>
        public bool CheckBoxVisible { get; set; }
    }

    public class NodeCollection
    {
        private readonly TreeNodeCollection nodes;

        internal NodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public Node this[int index] { get { return (Node)nodes[index]; } }
        public int Add(Node node) { return nodes.Add(node); }
        public void Clear() { nodes.Clear(); }
    }
}
