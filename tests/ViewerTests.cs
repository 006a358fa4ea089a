using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// Opening image files and moving through them.
    /// </summary>
    [TestFixture]
    public unsafe class ViewerTests : FormTestBase
    {
        [Test]
        public void OpensAnImageAndShowsItAtItsDepths()
        {
            Call("openBipFile", WriteImage("deep.bip", 720, 100f, 'N'));
            StringAssert.Contains("deep.bip", form.Text);
            Assert.AreEqual(100f, Get<float>("mStartDepth"), 1e-4);
            Assert.AreEqual(101f, Get<float>("mEndDepth"), 1e-4);
            Assert.IsTrue(Get<ToolStripItem>("propertyToolStripMenuItem").Enabled);
            Assert.IsTrue(Get<ToolStripItem>("nextToolStripMenuItem").Enabled);

            // Line 199 is gray and line 200 dark blue: rows mOriginY + 199 and + 200 at zoom 1.
            int originX = Get<int>("mOriginX"), originY = Get<int>("mOriginY");
            using (Bitmap bitmap = Render())
            {
                Assert.Greater(bitmap.GetPixel(originX + 10, originY + 199).G, 150);
                Color blue = bitmap.GetPixel(originX + 10, originY + 201);
                Assert.Less(blue.G, 20);
                Assert.Greater(blue.B, 40);
            }

            // A file that is not an image is refused with a message, and the image stays.
            string bad = Path.Combine(dir, "bad.bip");
            File.WriteAllText(bad, "not an image");
            var texts = TestSupport.AnswerDialogs(() => Call("openBipFile", bad));
            Assert.AreEqual(1, texts.Count);
            StringAssert.Contains("deep.bip", form.Text);
            Assert.AreEqual(100f, Get<float>("mStartDepth"), 1e-4);
        }

        [Test]
        public void PagesKeysAndTheDepthDialogMoveTheView()
        {
            Call("openBipFile", WriteImage("a.bip", 360, 5f, 'A'));
            Click("nextToolStripMenuItem");
            float page = CurrentDepth() - 5f;
            Assert.Greater(page, 0.01f);
            Click("bottomToolStripMenuItem");
            float bottom = CurrentDepth();
            Assert.Greater(bottom, 5f + page);
            Assert.AreEqual(Get<ScrollBar>("vertScrollBar").Value, Get<int>("mCurrentLine"));

            Call("mainForm_KeyDown", form, new KeyEventArgs(Keys.PageUp | Keys.Control));
            Assert.AreEqual(5f, CurrentDepth(), 1e-4);
            Call("mainForm_KeyDown", form, new KeyEventArgs(Keys.PageDown));
            Assert.AreEqual(5f + page, CurrentDepth(), 1e-4);
            Call("mainForm_KeyDown", form, new KeyEventArgs(Keys.PageUp));
            Assert.AreEqual(5f, CurrentDepth(), 1e-4);

            // The scroll bar moves the view by itself.
            Get<ScrollBar>("vertScrollBar").Value = 120;
            Assert.AreEqual(5.12f, CurrentDepth(), 1e-4);

            // Its arrows and track, raised as Mono's bar raises them (no old value): a 40-line step
            // down from the bar's value, then a page up from the bottom, as Previous goes.
            ScrollBar bar = Get<ScrollBar>("vertScrollBar");
            var args = new ScrollEventArgs(ScrollEventType.SmallIncrement, bar.Value + 1);
            Call("vertScrollBar_Scroll", bar, args);
            bar.Value = args.NewValue;
            Assert.AreEqual(5.16f, CurrentDepth(), 1e-4);
            Click("bottomToolStripMenuItem");
            args = new ScrollEventArgs(ScrollEventType.LargeDecrement, bar.Value - 1);
            Call("vertScrollBar_Scroll", bar, args);
            bar.Value = args.NewValue;
            float pageUp = CurrentDepth();
            Click("bottomToolStripMenuItem");
            Click("previousToolStripMenuItem");
            Assert.AreEqual(CurrentDepth(), pageUp, 1e-4);

            // The depth typed in the dialog, rounded down to 40 mm.
            var texts = TestSupport.AnswerDialogs(() => Click("depthToolStripMenuItem"), dialog =>
            {
                foreach (Control control in dialog.Controls)
                {
                    if (control is TextBox)
                    {
                        control.Text = "5.5";
                    }
                }
                ((Button)dialog.AcceptButton).PerformClick();
            });
            StringAssert.Contains("6.000", texts[0]);
            Assert.AreEqual(5.48f, CurrentDepth(), 1e-4);
        }

        [Test]
        public void ZoomModeAndMouseReadOut()
        {
            Call("openBipFile", WriteImage("n.bip", 720, 0f, 'N'));
            Click("toolStripMenuItemBig");
            Assert.AreEqual(2f, Get<float>("mZoomScale"));
            Click("toolStripMenuItemDotByDot");
            Assert.AreEqual(1f, Get<float>("mZoomScale"));

            // mm/pixel: 720 pixels a line shown as 360, each line twice as high (scale 1, aspect 0.5).
            Click("mmpixelToolStripMenuItem");
            Assert.AreEqual(2f, Get<float>("mVerticalRatio"));
            Assert.AreEqual(360, Get<Bitmap>("bmpBip").Width);
            Click("pixelpixelToolStripMenuItem");
            Assert.AreEqual(720, Get<Bitmap>("bmpBip").Width);

            // 40 px right of the middle of a 720 px 'N' image is 10 degrees; row 30 is 30 mm down.
            int middle = Get<int>("mOriginX") + 360;
            Call("mainPictureBox_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, middle + 40, Get<int>("mOriginY") + 30, 0));
            Assert.AreEqual("0.030m,  10(deg)", Get<Label>("loc1ValueLabel").Text);
        }
    }
}
