/*
 * A tree node that also carries a node type, undo data and origin references, with a deep copy
 * that carries those fields to every node of the subtree.
 */
using System.Windows.Forms;

namespace BYOJeopardy_net {
	public class byoj_treenode : TreeNode {
		public byoj_node_type node_type;
		public byoj_node_undo node_undo;
		public byoj_treenode origin_parent_node;
		public byoj_treenode origin_selected_node;
		public int origin_index;

		public byoj_treenode() : base() {}
		public byoj_treenode(string name) : base() {
			this.Text=name;
		}

		public byoj_treenode CloneAll() {
			return CloneAll(this);
		}

		private byoj_treenode CloneAll(byoj_treenode node) {
			byoj_treenode copy=(byoj_treenode)node.Clone();

			copy.node_type=node.node_type;
			copy.node_undo=node.node_undo;
			copy.origin_parent_node=node.origin_parent_node;
			copy.origin_selected_node=node.origin_selected_node;
			copy.origin_index=node.origin_index;

			// Each child slot of the copy is replaced by a recursive copy, so descendants keep
			// these fields too.
			for (int i=0; i<node.Nodes.Count; i++) {
				copy.Nodes[i]=CloneAll((byoj_treenode)node.Nodes[i]);
			}

			return copy;
		}
	}
}
