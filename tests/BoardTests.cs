/*
 * xUnit tests that call FormMain's file methods directly, without file dialogs, and compare boards
 * by a text dump of the tree. ConvertTests checks converting an office file to OpenDocument
 * through soffice. The Office helper class supplies folders, generated presentations and
 * conversions. Parallel runs are turned off because every FormMain shares the static temp folder.
 * In addition, Dismissed closes any modal form that is open, and CultureInfo.CurrentCulture is
 * switched in one test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BYOJeopardy_net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ConvertTests
    {
        [Fact]
        public void ImportMicrosoftOfficeFile_WritesTheOpenDocumentBesideIt()
        {
            string dir = Office.NewFolder();
            File.WriteAllText(Path.Combine(dir, "letter.txt"), "Dear board");
            // A .doc is first made from the text file, so the test has a Microsoft Office file to
            // import.
            string doc = Office.Soffice(Path.Combine(dir, "letter.txt"), "doc", dir);

            string odt = OOfficeLibrary.Convert.importMicrosoftOfficeFile(doc);

            // The converted file keeps the base name, takes the .odt extension and lands in the
            // same folder.
            Assert.Equal(Path.Combine(dir, "letter.odt"), odt);
            Assert.Contains("Dear board", Office.ContentXml(odt));

            // An upper-case extension, as Windows often gives, is converted the same way.
            File.Delete(odt);
            File.Move(doc, Path.Combine(dir, "letter.DOC"));
            Assert.Equal(odt, OOfficeLibrary.Convert.importMicrosoftOfficeFile(Path.Combine(dir, "letter.DOC")));
            Assert.Contains("Dear board", Office.ContentXml(odt));
        }
    }

    public class FileMenuTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own FormMain.
        /// </summary>
        FormMain main = new FormMain();

        /// <summary>The tree, a node a line, indented by level.</summary>
        string Tree()
        {
            StringBuilder sb = new StringBuilder();
            Dump(main.tree.Nodes, "", sb);
            return sb.ToString();
        }

        /// <summary>
        /// Depth-first, with two more spaces per level. The type is printed by its enum name, for
        /// example "Daily_Double Daily Double".
        /// </summary>
        static void Dump(TreeNodeCollection nodes, string indent, StringBuilder sb)
        {
            foreach (byoj_treenode node in nodes)
            {
                sb.Append(indent + node.node_type + " " + node.Text + "\n");
                Dump(node.Nodes, indent + "  ", sb);
            }
        }

        /// <summary>
        /// The dialog is never shown; NewBoard only reads rbtnNone and Type from it.
        /// </summary>
        public static FormTemplate Template(bool none)
        {
            FormTemplate frm = new FormTemplate();
            frm.rbtnNone.Checked = none;
            return frm;
        }

        /// <summary>Runs job, closing the error message that it shows, and gives back its result.</summary>
        static bool Dismissed(Func<bool> job)
        {
            // Ticks are handled by the message loop, which a modal dialog keeps running. Every 300
            // ms the first modal form found is closed, and the timer is disposed once job returns.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
            timer.Start();
            try { return job(); } finally { timer.Dispose(); }
        }

        [Fact]
        public void New_WithTemplate_FillsTopicsValuesAndDailyDouble()
        {
            main.NewBoard(Template(false));

            // Five topics plus the Daily Double topic.
            Assert.Equal(6, main.tree.Nodes.Count);
            Assert.StartsWith("Topic Topic1\n  Value 100\n    Question Question 100\n    Answer Answer 100\n  Value 200\n", Tree());
            Assert.EndsWith("Daily_Double Daily Double\n  Value Daily Topic\n    Question Daily Question\n    Answer Daily Answer\n", Tree());
        }

        [Fact]
        public void New_WithNoTemplate_EmptiesTheBoard()
        {
            main.NewBoard(Template(false));
            main.NewBoard(Template(true));

            Assert.Equal("", Tree());
        }

        [Fact]
        public void Save_ThenOpen_GivesBackTheBoard()
        {
            string file = Path.Combine(Office.NewFolder(), "board.byoj");
            main.NewBoard(Template(false));
            string saved = Tree();

            Assert.True(main.SaveBoard(file));
            // The board is emptied first, so a match can only come from what was opened.
            main.NewBoard(Template(true));
            Assert.True(main.OpenBoard(file));

            Assert.Equal(saved, Tree());
        }

        [Fact]
        public void Open_PlainXmlBoard()
        {
            string file = Path.Combine(Office.NewFolder(), "board.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><byojeopardy version=\"1.0\"><topic><topic_name>Birds</topic_name>" +
                "<value><amount>100</amount><question>It cannot fly</question><answer>Penguin</answer></value></topic></byojeopardy>");

            Assert.True(main.OpenBoard(file));

            Assert.Equal("Topic Birds\n  Value 100\n    Question It cannot fly\n    Answer Penguin\n", Tree());

            // A board cut off in the middle is an error, not an empty board.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><byojeopardy version=\"1.0\"><topic><topic_name>Fish");
            // The cut-off board makes OpenBoard return false, and Dismissed closes the window it
            // shows.
            Assert.False(Dismissed(() => main.OpenBoard(file)));
        }

        [Fact]
        public void ExportAsText_ThenOpenTheText()
        {
            string file = Path.Combine(Office.NewFolder(), "board.txt");
            main.NewBoard(Template(false));
            // Nodes[0].Nodes[1] is value 200 of Topic1. Its question and answer contain the
            // semicolons that the text format uses between fields, as the next assertion shows.
            main.tree.Nodes[0].Nodes[1].Nodes[0].Text = "Salt; pepper";
            main.tree.Nodes[0].Nodes[1].Nodes[1].Text = "Half; 50%";
            string exported = Tree();

            Assert.True(main.ExportText(file));
            // Carriage returns are removed, so the line-ending style of the writer doesn't matter.
            Assert.StartsWith("Topic1\n100;Question 100;Answer 100\n", File.ReadAllText(file).Replace("\r", ""));
            main.NewBoard(Template(true));
            Assert.True(main.OpenBoard(file));

            Assert.Equal(exported, Tree());
        }

        /// <summary>
        /// The tree that the generated presentation must give: two topics, with two values and one
        /// value.
        /// </summary>
        const string Imported = "Topic Rivers\n  Value 100\n    Question The longest river\n    Answer Nile\n" +
            "  Value 200\n    Question The largest river\n    Answer Amazon\n" +
            "Topic Lakes\n  Value 100\n    Question The deepest lake\n    Answer Baikal\n";

        [Fact]
        public void ImportPresentation_TakesTopicsAmountsAndSlides()
        {
            Assert.True(main.ImportPresentation(Office.MakeOdp(Office.NewFolder())));

            Assert.Equal(Imported, Tree());
        }

        [Fact]
        public void CommaCulture_OpenAndImportReadTheirPointNumbers()
        {
            string file = Path.Combine(Office.NewFolder(), "board.byoj");
            main.NewBoard(Template(false));
            main.SaveBoard(file);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // French formatting uses a comma as decimal separator, while the saved board and the
            // presentation hold point numbers.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                Assert.True(Dismissed(() => main.OpenBoard(file)));
                Assert.True(main.ImportPresentation(Office.MakeOdp(Office.NewFolder())));
                Assert.Equal(Imported, Tree());
            }
            finally
            {
                // Restored in finally so later tests run under the first culture even if an
                // assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ImportPowerPoint_ConvertsThenImports()
        {
            // The presentation is converted to .ppt in another folder, so ImportPowerPoint must
            // convert it back before importing.
            string ppt = Office.Soffice(Office.MakeOdp(Office.NewFolder()), "ppt", Office.NewFolder());

            Assert.True(main.ImportPowerPoint(ppt));

            Assert.Equal(Imported, Tree());
        }
    }
}
