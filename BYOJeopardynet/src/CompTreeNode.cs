using System;
using System.Collections;

namespace BYOJeopardy_net {
    class CompTreeNode : IComparer {
        public int Compare(object obj1, object obj2) {
            byoj_treenode b1=(byoj_treenode)obj1, b2=(byoj_treenode)obj2;

            // A daily double compares greater than any other node, whichever side it is on, and
            // equal to another daily double.
            if (b1.node_type==byoj_node_type.Daily_Double) {
                return b2.node_type==byoj_node_type.Daily_Double ? 0 : 1;
            } else if (b2.node_type==byoj_node_type.Daily_Double) {
                return -1;
            } else if (b1.node_type==byoj_node_type.Total || b1.node_type==byoj_node_type.Value) {
                // The shorter amount is the smaller one, so 200 comes before 1000.
                if (b1.Text.Length!=b2.Text.Length) return b1.Text.Length.CompareTo(b2.Text.Length);
                return b1.Text.CompareTo(b2.Text);
            }

            return 0;
        }
    }
}
