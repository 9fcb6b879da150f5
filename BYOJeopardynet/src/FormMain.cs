/*
 * A Windows Forms main window that edits a quiz board as a tree of topic, value, question and
 * answer nodes, and plays that board as a grid of buttons. The File menu handlers ask for a file
 * name and pass it to a JData method. Loading methods then rebuild the tree from data.board with
 * FillTree, while saving methods first copy the tree back into data with LoadFromTreeView. Tree
 * changes go through AddNode, DeleteSelected and EditNode, which each push an undo entry; FillTree
 * empties that stack. PlayBoard refreshes data from the tree, lays out the grid, and each button
 * opens a FormQuestion for its cell.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TinyMCE;

namespace BYOJeopardy_net
{
	public class FormMain : Form
	{
		/// <summary>
		/// The program's own folder: content.xml and Pictures/ of the open board, and the page that
		/// FormQuestion shows, so that its Pictures/name links resolve. Saving zips the whole folder.
		/// </summary>
		public static string tempDir = Path.Combine(Path.GetTempPath(), "BYOJeopardy") + Path.DirectorySeparatorChar;
		public static string tempMediaDir = tempDir + "Pictures" + Path.DirectorySeparatorChar;
		public static string tempIndex = tempDir + "index.html";

		/// <summary>
		/// A topic with exactly this name becomes a Daily_Double node in FillTree; CreateQuestion
		/// then goes by that node type, not by the name.
		/// </summary>
		private const string DailyDouble = "Daily Double";

		public JData data = new JData();
		public TreeView tree;
		public TableLayoutPanel board;
		private TinyMCEditor editor;
		/// <summary>
		/// Holds byoj_treenode entries, newest on top. Each entry finds its place by parent and
		/// index, so entries only stay valid while undone in reverse order.
		/// </summary>
		private Stack undo = new Stack();

		private MenuStrip menuStrip1;
		private ToolStripMenuItem menuFile;
		private ToolStripMenuItem menuEdit;
		private ToolStripMenuItem menuPlay;

		public FormMain()
		{
			InitializeComponent();
			// Also creates tempDir as a parent, and raises no error if either folder already
			// exists.
			Directory.CreateDirectory(tempMediaDir);
			// One editor for the whole run: its page loads after Navigate returns, and closing it
			// only hides it.
			editor = new TinyMCEditor();
		}

		// File menu

		private void menuNew_Click(object sender, EventArgs e)
		{
			FormTemplate frm = new FormTemplate();
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				NewBoard(frm);
			}
			frm.Dispose();
		}

		public void NewBoard(FormTemplate frm)
		{
			// With rbtnNone checked the board is emptied; otherwise frm.Type picks the template
			// that CreateJeopardy fills in.
			if (frm.rbtnNone.Checked)
			{
				data.board.Clear();
			}
			else
			{
				data.CreateJeopardy(frm.Type);
			}
			// Also shows the tree view and clears the undo stack.
			FillTree();
		}

		private void menuOpen_Click(object sender, EventArgs e)
		{
			AskFileName(new OpenFileDialog(), "BYOJeopardy boards (*.byoj;*.xml;*.txt)|*.byoj;*.xml;*.txt", OpenBoard);
		}

		public bool OpenBoard(string fileName)
		{
			// The extension is lower-cased, so ".TXT" also reads as text; any other extension,
			// .xml as well as .byoj, goes to OpenJeopardyZipped. The tree is rebuilt even when
			// opening fails.
			bool opened = Path.GetExtension(fileName).ToLower() == ".txt" ? data.OpenFile(fileName) : data.OpenJeopardyZipped(fileName);
			FillTree();
			return opened;
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			AskFileName(new SaveFileDialog(), "BYOJeopardy boards (*.byoj)|*.byoj", SaveBoard);
		}

		public bool SaveBoard(string fileName)
		{
			// The tree is what gets saved: data is refreshed from it first, and through && nothing
			// is written if that refresh fails.
			return data.LoadFromTreeView(tree) && data.SaveJeopardyZipped(fileName);
		}

		private void menuExport_Click(object sender, EventArgs e)
		{
			AskFileName(new SaveFileDialog(), "Text boards (*.txt)|*.txt", ExportText);
		}

		public bool ExportText(string fileName)
		{
			return data.LoadFromTreeView(tree) && data.SaveJeopardy_not_as_XML(fileName);
		}

		private void menuImportOdp_Click(object sender, EventArgs e)
		{
			AskFileName(new OpenFileDialog(), "OpenDocument presentations (*.odp)|*.odp", ImportPresentation);
		}

		public bool ImportPresentation(string fileName)
		{
			bool imported = data.ImportOpenDocumentPresentation(fileName);
			FillTree();
			return imported;
		}

		private void menuImportPpt_Click(object sender, EventArgs e)
		{
			AskFileName(new OpenFileDialog(), "PowerPoint presentations (*.ppt)|*.ppt", ImportPowerPoint);
		}

		public bool ImportPowerPoint(string fileName)
		{
			// The converter returns the path of the converted OpenDocument file, and that file is
			// imported like any .odp.
			return ImportPresentation(OOfficeLibrary.Convert.importMicrosoftOfficeFile(fileName));
		}

		/// <summary>
		/// Shows the file dialog, and on OK runs job with the file name that it gives.
		/// </summary>
		private void AskFileName(FileDialog dlg, string filter, Func<string, bool> job)
		{
			dlg.Filter = filter;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The job's result is dropped here; the tests call the jobs directly to check it.
				job(dlg.FileName);
			}
			dlg.Dispose();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		// The tree

		public void FillTree()
		{
			// Going back to the tree first means a reload made while playing returns to editing.
			ShowTree();
			// BeginUpdate and EndUpdate hold back repainting while many nodes are added.
			tree.BeginUpdate();
			tree.Nodes.Clear();
			// Old entries point at parents and indexes in the tree just cleared, so an Undo after
			// a reload would act on the wrong nodes.
			undo.Clear();
			foreach (JTopic t in data.board.Topics)
			{
				byoj_treenode topic = NewNode(t.name, t.name == DailyDouble ? byoj_node_type.Daily_Double : byoj_node_type.Topic);
				foreach (JValue v in t.Values)
				{
					// Every value node gets exactly two children, the question at index 0 and the
					// answer at index 1.
					topic.Nodes.Add(NewValue(v.value, v.question, v.answer));
				}
				tree.Nodes.Add(topic);
			}
			tree.EndUpdate();
		}

		private static byoj_treenode NewNode(string text, byoj_node_type type)
		{
			byoj_treenode node = new byoj_treenode(text);
			node.node_type = type;
			return node;
		}

		private static byoj_treenode NewValue(string amount, string question, string answer)
		{
			byoj_treenode value = NewNode(amount, byoj_node_type.Value);
			value.Nodes.Add(NewNode(question, byoj_node_type.Question));
			value.Nodes.Add(NewNode(answer, byoj_node_type.Answer));
			return value;
		}

		// Edit menu, with undo

		/// <summary>
		/// Records where node stands and what is selected, so that Undo can reverse the change.
		/// </summary>
		private void PushUndo(byoj_treenode entry, byoj_treenode node, byoj_node_undo change)
		{
			// For Added, Parent and Index are read after the node has gone in, so they give its
			// sorted position.
			entry.node_undo = change;
			entry.origin_parent_node = (byoj_treenode)node.Parent;
			entry.origin_index = node.Index;
			// This is read before AddNode moves the selection, so Undo goes back to what was
			// selected before the change.
			entry.origin_selected_node = (byoj_treenode)tree.SelectedNode;
			undo.Push(entry);
		}

		private void menuAddTopic_Click(object sender, EventArgs e)
		{
			AddTopic();
		}

		public byoj_treenode AddTopic()
		{
			return AddNode(tree.Nodes, NewNode("New Topic", byoj_node_type.Topic));
		}

		private void menuAddValue_Click(object sender, EventArgs e)
		{
			AddValue();
		}

		/// <summary>
		/// Adds a value, with its question and answer, under the topic of the selected node.
		/// </summary>
		public byoj_treenode AddValue()
		{
			// Climbs to the top-level ancestor. For example, with an Answer selected the walk goes
			// Answer, then Value, then Topic, and the new value joins that topic.
			TreeNode topic = tree.SelectedNode;
			while (topic != null && topic.Parent != null)
			{
				topic = topic.Parent;
			}
			// With nothing selected, nothing is added and no undo entry is pushed.
			if (topic == null)
			{
				return null;
			}
			return AddNode(topic.Nodes, NewValue("0", "Question", "Answer"));
		}

		private byoj_treenode AddNode(TreeNodeCollection nodes, byoj_treenode node)
		{
			nodes.Add(node);
			// The entry is a clone. Undo removes by the recorded index, so the clone itself never
			// enters the tree.
			PushUndo(node.CloneAll(), node, byoj_node_undo.Added);
			tree.SelectedNode = node;
			return node;
		}

		private void menuDelete_Click(object sender, EventArgs e)
		{
			DeleteSelected();
		}

		public void DeleteSelected()
		{
			byoj_treenode node = (byoj_treenode)tree.SelectedNode;
			if (node != null)
			{
				// The node itself is the entry, so Undo puts back the very node, children and all.
				PushUndo(node, node, byoj_node_undo.Deleted);
				// The undo entry is pushed first because Parent and Index can only be read while
				// the node is still in the tree.
				node.Remove();
			}
		}

		/// <summary>
		/// The one way a node's text changes, from a label edit or from the editor.
		/// </summary>
		public void EditNode(byoj_treenode node, string text)
		{
			// Unchanged text pushes nothing, so confirming without a change adds no undo step.
			if (text != node.Text)
			{
				// The clone is taken before Text is set, so it keeps the old text that Undo copies
				// back.
				PushUndo(node.CloneAll(), node, byoj_node_undo.Edited);
				node.Text = text;
			}
		}

		private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Label is null when the edit is cancelled or leaves the text as it was.
			if (e.Label != null)
			{
				// Cancelling stops the TreeView from applying the label itself, so the change goes
				// only through EditNode and gets its undo entry.
				e.CancelEdit = true;
				EditNode((byoj_treenode)e.Node, e.Label);
			}
		}

		private void menuUndo_Click(object sender, EventArgs e)
		{
			Undo();
		}

		public void Undo()
		{
			if (undo.Count == 0)
			{
				return;
			}
			byoj_treenode entry = (byoj_treenode)undo.Pop();
			// A null parent marks a top-level topic, whose collection is tree.Nodes.
			TreeNodeCollection nodes = entry.origin_parent_node == null ? tree.Nodes : entry.origin_parent_node.Nodes;
			switch (entry.node_undo)
			{
				case byoj_node_undo.Added:
					// Removes whatever node now stands at the recorded index. This is only the
					// added node if later changes to this collection have already been undone.
					nodes.RemoveAt(entry.origin_index);
					break;
				case byoj_node_undo.Deleted:
					// Reinserts the very node that DeleteSelected removed, so its children come
					// back too.
					nodes.Insert(entry.origin_index, entry);
					break;
				case byoj_node_undo.Edited:
					nodes[entry.origin_index].Text = entry.Text;
					break;
			}
			tree.SelectedNode = entry.origin_selected_node;
		}

		private void menuEditText_Click(object sender, EventArgs e)
		{
			byoj_treenode node = (byoj_treenode)tree.SelectedNode;
			// Only question and answer nodes open the editor; other node types are ignored.
			if (node != null && (node.node_type == byoj_node_type.Question || node.node_type == byoj_node_type.Answer))
			{
				editor.SelectedNode = node;
				try
				{
					editor.html = node.Text;
					if (editor.ShowDialog(this) == DialogResult.OK)
					{
						EditNode(node, editor.html);
					}
				}
				catch (NullReferenceException)
				{
					// The editor's page has not loaded (or, under Mono, cannot load).
					MessageBox.Show("Error: the editor page has not loaded", "Error Editing Text", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// menuEditText_Click works on SelectedNode, so the double-clicked node is selected
			// first.
			tree.SelectedNode = e.Node;
			menuEditText_Click(sender, e);
		}

		// Play menu

		private void menuPlayBoard_Click(object sender, EventArgs e)
		{
			PlayBoard();
		}

		/// <summary>
		/// Shows the board: a row of topic names, and under each topic a button per value.
		/// </summary>
		public void PlayBoard()
		{
			// Topics and values are read from data, so data is refreshed from the tree even when
			// the board is played without saving.
			data.LoadFromTreeView(tree);
			// Row 0 holds the names, so rows is one more than the longest topic. For example, five
			// topics of five values plus a Daily Double with one value give 6 rows. With no
			// topics, rows stays 1.
			int rows = 1;
			foreach (JTopic t in data.board.Topics)
			{
				rows = Math.Max(rows, t.Values.Length + 1);
			}
			board.SuspendLayout();
			board.Controls.Clear();
			board.ColumnStyles.Clear();
			board.RowStyles.Clear();
			// At least one column even with no topics, so the percentage below never divides by
			// zero.
			board.ColumnCount = Math.Max(1, data.board.Topics.Length);
			board.RowCount = rows;
			for (int i = 0; i < board.ColumnCount; i++)
			{
				board.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / board.ColumnCount));
			}
			for (int j = 0; j < rows; j++)
			{
				board.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows));
			}
			for (int i = 0; i < data.board.Topics.Length; i++)
			{
				JTopic t = data.board.Topics[i];
				Label name = new Label();
				name.Dock = DockStyle.Fill;
				name.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
				name.ForeColor = Color.White;
				name.Text = t.name;
				name.TextAlign = ContentAlignment.MiddleCenter;
				// Names go in row 0 and values in rows j + 1. A topic with fewer values leaves its
				// lower cells empty.
				board.Controls.Add(name, i, 0);
				for (int j = 0; j < t.Values.Length; j++)
				{
					Button value = new Button();
					value.BackColor = Color.Navy;
					value.Dock = DockStyle.Fill;
					value.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
					value.ForeColor = Color.Gold;
					value.Text = t.Values[j].value;
					// All buttons share one handler, which finds its topic and value from the
					// button's cell.
					value.Click += new EventHandler(this.value_Click);
					board.Controls.Add(value, i, j + 1);
				}
			}
			board.ResumeLayout();
			tree.Visible = false;
			board.Visible = true;
		}

		private void value_Click(object sender, EventArgs e)
		{
			TableLayoutPanelCellPosition cell = board.GetPositionFromControl((Control)sender);
			// Row 0 is the names, so the value index is one less than the row. For example, column
			// 2, row 3 gives the third value of the third topic.
			FormQuestion frm = CreateQuestion(cell.Column, cell.Row - 1);
			frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// The question window of the value-th value of the topic-th topic of the board.
		/// </summary>
		public FormQuestion CreateQuestion(int topic, int value)
		{
			// These indexes go into data.board, which PlayBoard refreshed. The Daily Double check
			// below uses tree.Nodes at the same index, so both must list the topics in the same
			// order.
			JTopic t = data.board.Topics[topic];
			JValue v = t.Values[value];
			// Starts on an empty page, not on the text of the last question shown.
			File.WriteAllText(tempIndex, "");
			FormQuestion frm = new FormQuestion();
			frm.Value.Text = v.value;
			frm.topic.Text = t.name;
			frm.Text = v.value + " - " + t.name;
			frm.Question = v.question;
			frm.Answer = v.answer;
			if (((byoj_treenode)tree.Nodes[topic]).node_type == byoj_node_type.Daily_Double)
			{
				frm.Daily_Double = true;
				frm.btnQues.Text = "Start Daily Double";
			}
			return frm;
		}

		private void menuEditBoard_Click(object sender, EventArgs e)
		{
			ShowTree();
		}

		private void ShowTree()
		{
			board.Visible = false;
			tree.Visible = true;
		}

		/// <summary>
		/// The tree has a node sorter, so Add puts a node at its sorted place and its Index need
		/// not be the last one. The board starts hidden, so editing shows first.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new MenuStrip();
			this.menuFile = new ToolStripMenuItem();
			this.menuEdit = new ToolStripMenuItem();
			this.menuPlay = new ToolStripMenuItem();
			this.tree = new TreeView();
			this.board = new TableLayoutPanel();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuEdit, this.menuPlay });
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(792, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
				new ToolStripMenuItem("&New...", null, new EventHandler(this.menuNew_Click), Keys.Control | Keys.N),
				new ToolStripMenuItem("&Open...", null, new EventHandler(this.menuOpen_Click), Keys.Control | Keys.O),
				new ToolStripMenuItem("&Save...", null, new EventHandler(this.menuSave_Click), Keys.Control | Keys.S),
				new ToolStripMenuItem("&Export as Text...", null, new EventHandler(this.menuExport_Click)),
				new ToolStripSeparator(),
				new ToolStripMenuItem("Import OpenDocument &Presentation...", null, new EventHandler(this.menuImportOdp_Click)),
				new ToolStripMenuItem("Import Power&Point...", null, new EventHandler(this.menuImportPpt_Click)),
				new ToolStripSeparator(),
				new ToolStripMenuItem("E&xit", null, new EventHandler(this.menuExit_Click))});
			this.menuFile.Name = "menuFile";
			this.menuFile.Text = "&File";
			// 
			// menuEdit
			// 
			this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
				new ToolStripMenuItem("Add &Topic", null, new EventHandler(this.menuAddTopic_Click)),
				new ToolStripMenuItem("Add &Value", null, new EventHandler(this.menuAddValue_Click)),
				new ToolStripMenuItem("&Delete", null, new EventHandler(this.menuDelete_Click)),
				new ToolStripMenuItem("&Undo", null, new EventHandler(this.menuUndo_Click), Keys.Control | Keys.Z),
				new ToolStripMenuItem("Edit Te&xt...", null, new EventHandler(this.menuEditText_Click), Keys.F2)});
			this.menuEdit.Name = "menuEdit";
			this.menuEdit.Text = "&Edit";
			// 
			// menuPlay
			// 
			this.menuPlay.DropDownItems.AddRange(new ToolStripItem[] {
				new ToolStripMenuItem("&Play Board", null, new EventHandler(this.menuPlayBoard_Click), Keys.F5),
				new ToolStripMenuItem("&Back to Editing", null, new EventHandler(this.menuEditBoard_Click))});
			this.menuPlay.Name = "menuPlay";
			this.menuPlay.Text = "&Play";
			// 
			// tree
			// 
			this.tree.Dock = DockStyle.Fill;
			this.tree.HideSelection = false;
			this.tree.LabelEdit = true;
			this.tree.Name = "tree";
			this.tree.TabIndex = 1;
			this.tree.TreeViewNodeSorter = new CompTreeNode();
			this.tree.AfterLabelEdit += new NodeLabelEditEventHandler(this.tree_AfterLabelEdit);
			this.tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tree_NodeMouseDoubleClick);
			// 
			// board
			// 
			this.board.BackColor = Color.MidnightBlue;
			this.board.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.board.Dock = DockStyle.Fill;
			this.board.Name = "board";
			this.board.TabIndex = 2;
			this.board.Visible = false;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(792, 566);
			this.Controls.Add(this.board);
			this.Controls.Add(this.tree);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "BYOJeopardy";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
