/*
 * Drives the form's save commands and its gamma menu through private members. SaveThrough answers
 * the modal save dialog by typing a full path into its editable combo box and pressing the accept
 * button. The tests then read back what was written: image sections split at 0.5 m marks, measured
 * point pairs saved as comma-separated lines, and the green value of the displayed bitmap after
 * each monitor gamma choice.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// Saving the image and the measured points, and the monitor gamma.
    /// </summary>
    [TestFixture]
    public unsafe class ExportTests : FormTestBase
    {
        // Saves through the file dialog, answered with the given file name.
        void SaveThrough(string item, string path)
        {
            // Set before the click, because a file dialog uses InitialDirectory when it is shown.
            Get<SaveFileDialog>("saveFileDialog").InitialDirectory = Path.GetDirectoryName(path);
            TestSupport.AnswerDialogs(() => Click(item), dialog =>
            {
                foreach (Control control in Controls(dialog))
                {
                    // Only an editable drop-down takes the typed file name; list-only combo boxes
                    // are left alone.
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        control.Text = path;
                    }
                }
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Depth-first, with each control yielded before its own children, so controls nested in
        /// panels of the dialog are searched too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }

        [Test]
        public void ExportsOneImageASection()
        {
            // 1000 lines from 10.2 m in 1 mm steps, so the image spans 10.2 to 11.199 m.
            Call("openBipFile", WriteImage("e.bip", 360, 10.2f, 'N'));
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            // One save writes a file for each 0.5 m section the image touches, named after the
            // section's start depth with two decimals: 10.00, 10.50 and 11.00 together cover
            // 10.2–11.199 m.
            SaveThrough("mToolStripMenuItem1", Path.Combine(outDir, "core.bmp"));
            string[] names = Array.ConvertAll(Directory.GetFiles(outDir), Path.GetFileName);
            // Directory.GetFiles gives no guaranteed order, so the names are sorted before they
            // are compared.
            Array.Sort(names);
            Assert.AreEqual(new[] { "core_10.00.bmp", "core_10.50.bmp", "core_11.00.bmp" }, names);

            // 10.00 starts 200 lines above the image, whose line 200 (10.4 m) turns blue; 10.50 is blue.
            int x = Get<int>("mOriginX") + 10, y = Get<int>("mOriginY");
            using (Bitmap first = new Bitmap(Path.Combine(outDir, names[0])))
            using (Bitmap second = new Bitmap(Path.Combine(outDir, names[1])))
            {
                Assert.Greater(first.GetPixel(x, y + 300).G, 150);
                Assert.Less(first.GetPixel(x, y + 450).G, 20);
                Assert.Less(second.GetPixel(x, y + 10).G, 20);
            }
        }

        /// <summary>
        /// The click handler receives no coordinates, so the pointer is moved to each end before it
        /// is clicked; the point-save button then keeps the pair.
        /// </summary>
        void Measure(int x1, int y1, int x2, int y2)
        {
            Call("mainPictureBox_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, x1, y1, 0));
            Call("mainPictureBox_Click", form, EventArgs.Empty);
            Call("mainPictureBox_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, x2, y2, 0));
            Call("mainPictureBox_Click", form, EventArgs.Empty);
            Call("pointSaveButton_Click", form, EventArgs.Empty);
        }

        [Test]
        public void SavesTheMeasuredPointsKeptSinceTheLastSave()
        {
            // 720 columns from 2 m, so a row offset of n reads as 2 m plus n millimetres.
            Call("openBipFile", WriteImage("p.bip", 720, 2f, 'N'));
            int middle = Get<int>("mOriginX") + 360, y = Get<int>("mOriginY");
            // Offsets of +40 and +80 px from the middle column are saved as 10 and 20; rows 30 and
            // 60 are saved as 2.030 and 2.060 m.
            Measure(middle + 40, y + 30, middle + 80, y + 60);

            string path = Path.Combine(dir, "points.txt");
            SaveThrough("savePointDataToolStripMenuItem", path);
            Assert.AreEqual(new[] { "10,2.030,20,2.060" }, File.ReadAllLines(path));
            // Saving empties the kept points, so there is nothing to save until another
            // measurement is made.
            Assert.IsFalse(Get<ToolStripItem>("savePointDataToolStripMenuItem").Enabled);

            Measure(middle - 40, y + 10, middle, y + 20);
            string second = Path.Combine(dir, "points2.txt");
            SaveThrough("savePointDataToolStripMenuItem", second);
            // Only the pair measured after the first save is written; offsets of -40 and 0 px from
            // the middle give -10 and 0.
            Assert.AreEqual(new[] { "-10,2.010,0,2.020" }, File.ReadAllLines(second));
        }

        [Test]
        public void EachMonitorChoiceAppliesItsGamma()
        {
            Call("openBipFile", WriteImage("g.bip", 360, 0f, 'A'));
            Func<int> green = () => Get<Bitmap>("bmpBip").GetPixel(10, 10).G;
            Assert.AreEqual(200, green());
            // Set 1 is 1.8, 1.6, 1.6: 255 · (200 / 255)^(1 / 1.6) = 219.
            Click("set1ToolStripMenuItem");
            Assert.AreEqual(219, green());
            Assert.AreEqual(1, Get<Solrivo.Settings>("mSettings").Monitor);

            // The gamma dialog's values are the ones applied.
            TestSupport.AnswerDialogs(() => Click("gammaToolStripMenuItem"), dialog =>
            {
                // The dialog's green gamma for set 1 is set to 1.0, which the display shows by
                // returning to the raw value: 255 · (200 / 255)^1 = 200.
                Get<Solrivo.Settings>("mSettings").Gamma[1].Green = 1.0;
                // Setting DialogResult on a modal form closes it, and the OK result leads the form
                // to apply the edited values.
                dialog.DialogResult = DialogResult.OK;
            });
            Assert.AreEqual(200, green());
            Click("noneToolStripMenuItem");
            // None is stored as monitor 0.
            Assert.AreEqual(0, Get<Solrivo.Settings>("mSettings").Monitor);
        }
    }
}
