using System;
using System.Collections;

namespace BYOJeopardy_net {
    class CompInv : IComparer {
        public int Compare(object obj1, object obj2) {
            byoj_treenode b1=(byoj_treenode)obj1, b2=(byoj_treenode)obj2;

            // Only the first entry's kind is checked; a daily double always compares greater.
            if (b1.node_type==byoj_node_type.Daily_Double) {
                return 1;
            } else if (b1.node_type==byoj_node_type.Total || b1.node_type==byoj_node_type.Value) {
                return b1.Text.CompareTo(b2.Text);
            }

            return 0;
        }
    }
}
