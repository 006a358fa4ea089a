using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// The drive, folder and file lists and the information box.
    /// </summary>
    [TestFixture]
    public class BrowserTests : FormTestBase
    {
        [Test]
        public void ListsImageFilesWithTheirHeadersAndMovesBetweenFolders()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            WriteImage("b.bip", 360, 3f, 'N');
            WriteImage("a.bipx", 360, 1f, 'N');
            File.WriteAllText(Path.Combine(dir, "bad.bip"), "not an image");
            File.WriteAllText(Path.Combine(dir, "note.txt"), "");
            Click("updateFileListToolStripMenuItem");

            ListBox files = Get<ListBox>("fileListBox");
            DataGridView grid = Get<DataGridView>("fileDataGridView");
            // Only .bip and .bipx names are listed, sorted, including one that is not an image;
            // note.txt is left out.
            Assert.AreEqual(new object[] { "a.bipx", "b.bip", "bad.bip" }, new ArrayListAdapter(files.Items).ToArray());
            Assert.AreEqual("b.bip", grid.Rows[1].Cells[0].Value);
            Assert.AreEqual("Loc b.bip", grid.Rows[1].Cells[1].Value);
            // Start depth 3 plus 1000 lines of 0.001 m ends at 4.000.
            Assert.AreEqual("3.000 - 4.000 m", grid.Rows[1].Cells[3].Value);

            files.SelectedIndex = 1;
            Assert.AreEqual("Loc b.bip", Get<Label>("localityValueLabel").Text);
            Assert.AreEqual("Bor b.bip", Get<Label>("boringValueLabel").Text);
            Assert.IsTrue(grid.Rows[1].Selected);
            files.SelectedIndex = 2;
            // A file whose header cannot be read leaves the information labels empty.
            Assert.AreEqual("", Get<Label>("localityValueLabel").Text);

            ListBox folders = Get<ListBox>("folderListBox");
            // Choosing a folder changes the process's current directory, which CloseForm restores.
            folders.SelectedIndex = folders.Items.IndexOf(Path.Combine(dir, "sub"));
            Assert.AreEqual(Path.Combine(dir, "sub"), Directory.GetCurrentDirectory());
            Assert.AreEqual(0, files.Items.Count);

            ComboBox drives = Get<ComboBox>("driveComboBox");
            drives.SelectedIndex = drives.Items.IndexOf("/");
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called by hand.
            Call("driveComboBox_SelectionChangeCommitted", drives, EventArgs.Empty);
            Assert.AreEqual("/", Directory.GetCurrentDirectory());
        }

        /// <summary>
        /// Wraps the ListBox's item collection so that it compares as an array.
        /// </summary>
        class ArrayListAdapter : System.Collections.ArrayList
        {
            public ArrayListAdapter(System.Collections.ICollection items) : base(items) { }
        }
    }
}
