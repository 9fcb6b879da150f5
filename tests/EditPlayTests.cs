/*
 * Tests of tree editing with undo, and of play mode, calling FormMain's public methods on a new
 * form for each test. The label-edit test goes through the TreeView's own edit box, so it shows
 * the form. The play tests read the grid cell by cell, then click a FormQuestion's button and read
 * the page written to FormMain.tempIndex.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BYOJeopardy_net;
using Xunit;

namespace Tests
{
    public class EditTests
    {
        FormMain main = new FormMain();

        string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void LabelEdit_ReachesTheSavedBoard()
        {
            string file = Path.Combine(Office.NewFolder(), "board.byoj");
            main.NewBoard(FileMenuTests.Template(false));
            // The form must be shown before BeginEdit can create the edit box.
            main.Show();
            main.tree.Nodes[0].BeginEdit();
            // The edit box is the tree's only TextBox child.
            main.tree.Controls.OfType<TextBox>().Single().Text = "History";
            // false commits the edit, which raises AfterLabelEdit and goes through EditNode.
            main.tree.Nodes[0].EndEdit(false);

            // Saving and reopening shows that the text reached the file, not just the tree.
            main.SaveBoard(file);
            main.OpenBoard(file);

            Assert.Equal("History", main.tree.Nodes[0].Text);
            main.Close();
        }

        [Fact]
        public void AddThenDelete_UndoneGiveBackTheTree()
        {
            main.NewBoard(FileMenuTests.Template(false));
            byoj_treenode topic = main.AddTopic();
            // AddTopic selected "New Topic", so the value is added under it.
            byoj_treenode value = main.AddValue();
            main.tree.SelectedNode = main.tree.Nodes[0];
            main.DeleteSelected();

            Assert.Same(topic, value.Parent);
            Assert.Equal(new[] { "Topic2", "Topic3", "Topic4", "Topic5", "New Topic", "Daily Double" }, Texts(main.tree.Nodes));
            // Undone in reverse: first the deleted Topic1 comes back, then the value and then the
            // topic are removed.
            main.Undo();
            main.Undo();
            main.Undo();
            Assert.Equal(new[] { "Topic1", "Topic2", "Topic3", "Topic4", "Topic5", "Daily Double" }, Texts(main.tree.Nodes));
            // Topic1 comes back with all five of its values, since the very node was reinserted.
            Assert.Equal(5, main.tree.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void Edit_UndoneRestoresTheOldText()
        {
            main.NewBoard(FileMenuTests.Template(false));
            // Changes Topic1's first value from 100 to 600.
            main.EditNode((byoj_treenode)main.tree.Nodes[0].Nodes[0], "600");
            main.Undo();

            Assert.Equal(new[] { "100", "200", "300", "400", "500" }, Texts(main.tree.Nodes[0].Nodes));
        }

        [Fact]
        public void Amounts_AreInOrder()
        {
            FormTemplate frm = FileMenuTests.Template(false);
            // Template type 1 has the amounts 200 to 1000.
            frm.Type = 1;
            main.NewBoard(frm);

            Assert.Equal(new[] { "200", "400", "600", "800", "1000" }, Texts(main.tree.Nodes[0].Nodes));
        }
    }

    public class PlayTests
    {
        FormMain main = new FormMain();

        [Fact]
        public void Play_PutsAButtonPerValueUnderItsTopic()
        {
            main.NewBoard(FileMenuTests.Template(false));
            main.PlayBoard();

            // Column 2 is the third topic: its name is in row 0, and 300 is in row 3.
            Assert.Equal("Topic3", main.board.GetControlFromPosition(2, 0).Text);
            Assert.Equal("300", main.board.GetControlFromPosition(2, 3).Text);
            Assert.IsType<Button>(main.board.GetControlFromPosition(2, 3));
            // The Daily Double column has one value in row 1, so row 2 stays empty.
            Assert.Equal("Daily Topic", main.board.GetControlFromPosition(5, 1).Text);
            Assert.Null(main.board.GetControlFromPosition(5, 2));
        }

        /// <summary>
        /// Each click writes the next page to FormMain.tempIndex, and that page is returned.
        /// </summary>
        static string Click(FormQuestion frm)
        {
            frm.btnQues.PerformClick();
            return File.ReadAllText(FormMain.tempIndex);
        }

        [Fact]
        public void Question_ShowsTheQuestionThenTheAnswer()
        {
            main.NewBoard(FileMenuTests.Template(false));
            main.PlayBoard();
            // Topic index 1 and value index 2 give Topic2's third value, 300; the title is the
            // value, then the topic.
            FormQuestion frm = main.CreateQuestion(1, 2);
            frm.Show();

            Assert.Equal("300 - Topic2", frm.Text);
            Assert.Contains(">Question 300<", Click(frm));
            Assert.Contains(">Answer 300<", Click(frm));
            frm.Close();
        }

        [Fact]
        public void DailyDouble_StartsWithTheAnswer()
        {
            main.NewBoard(FileMenuTests.Template(false));
            main.PlayBoard();
            // Column 5 is the Daily Double topic, where the answer comes before the question.
            FormQuestion frm = main.CreateQuestion(5, 0);
            frm.Show();

            Assert.True(frm.Daily_Double);
            Assert.Contains(">Daily Answer<", Click(frm));
            Assert.Contains(">Daily Question<", Click(frm));
            frm.Close();
        }
    }
}
