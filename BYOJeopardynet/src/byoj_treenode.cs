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

		private byoj_treenode CloneAll(byoj_treenode parent) {
			byoj_treenode tmp=(byoj_treenode)parent.Clone();

			// Base cloning omits these fields; origin references are shared, not copied.
			tmp.node_type=parent.node_type;
			tmp.node_undo=parent.node_undo;
			tmp.origin_parent_node=parent.origin_parent_node;
			tmp.origin_selected_node=parent.origin_selected_node;
			tmp.origin_index=parent.origin_index;

			// Children are replaced by recursive copies at the same index; all must be
			// byoj_treenode.
			for (int i=0; i<parent.Nodes.Count; i++) {
				tmp.Nodes[i]=CloneAll((byoj_treenode)parent.Nodes[i]);
			}

			return tmp;
		}
	}
}
