using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// Data files (.bid) opened for an image and drawn over it.
    /// </summary>
    [TestFixture]
    public unsafe class DataTests : FormTestBase
    {
        // A red discontinuity at 0.1 m dipping 45° to the north in a 66 mm hole (0.033 m deep
        // each side), and an upward hole when adjInc is 90 at the image's start depth.
        string WriteData(string name, int adjInc)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "<?xml version=\"1.0\"?><BidFile><boring><diameter>66</diameter></boring>" +
                "<arrDirAdjust><BidDirAdjust><startRec>0</startRec><endRec>1</endRec><adjInc>" + adjInc + "</adjInc></BidDirAdjust></arrDirAdjust>" +
                "<arrDiscontinuity><BidDiscontinuity><depth>0.1</depth><azimuth>0</azimuth><inclination>45</inclination>" +
                "<lineColor>16711680</lineColor></BidDiscontinuity></arrDiscontinuity></BidFile>");
            return path;
        }

        void Drop(string path)
        {
            Call("mainForm_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }),
                0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        [Test]
        public void DrawsTheDataWhereItsDepthAndDirectionSay()
        {
            Call("openBipFile", WriteImage("a.bip", 360, 0f, 'A'));
            Drop(WriteData("a.bid", 0));
            Solrivo.BidFile data = Get<Solrivo.BidFile>("mBidFile");
            Assert.IsNotNull(data);

            // North stands in the middle of an 'A' image: the curve is deepest there, 33 rows
            // below 0.1 m, and at 0.1 m at east.
            int x = Get<int>("mOriginX") + 180, y = Get<int>("mOriginY") + 100;
            using (Bitmap bitmap = Render())
            {
                Assert.IsTrue(IsRed(bitmap.GetPixel(x, y + 33)) || IsRed(bitmap.GetPixel(x, y + 32)));
                Assert.IsTrue(IsRed(bitmap.GetPixel(x + 90, y)) || IsRed(bitmap.GetPixel(x + 90, y + 1)));
                Assert.IsFalse(IsRed(bitmap.GetPixel(x, y)));
            }
            Click("showCuttinglineToolStripMenuItem");
            using (Bitmap bitmap = Render())
            {
                Assert.IsTrue(IsRed(bitmap.GetPixel(x, y)) || IsRed(bitmap.GetPixel(x, y + 1)));
            }
            Click("showdataToolStripMenuItem");
            using (Bitmap bitmap = Render())
            {
                Assert.IsFalse(IsRed(bitmap.GetPixel(x + 90, y)) || IsRed(bitmap.GetPixel(x + 90, y + 1)));
            }

            // A file that cannot be read is refused; the one before stays.
            string bad = Path.Combine(dir, "bad.bid");
            File.WriteAllText(bad, "<BidFile><arrDiscontinuity>");
            Drop(bad);
            Assert.AreSame(data, Get<Solrivo.BidFile>("mBidFile"));
        }

        [Test]
        public void AnUpwardHoleReversesTheDepths()
        {
            Call("openBipFile", WriteImage("up.bip", 360, 0f, 'A'));
            void* handle = Handle();
            Drop(WriteData("up.bid", 90));
            Assert.AreEqual(1, Module1.BIPSCORE_getInverseMode(handle));
            Assert.AreEqual(0.999f, Module1.BIPSCORE_getDepth(handle, 0), 1e-4);
            Drop(WriteData("down.bid", 0));
            Assert.AreEqual(0, Module1.BIPSCORE_getInverseMode(handle));
        }
    }
}
