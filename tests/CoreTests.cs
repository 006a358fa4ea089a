/*
 * Opens a 2000-line image whose left half is red and right half green, switches to the 3-D core
 * view, and counts coloured pixels in the bitmaps that getCoreImage returns. After 180 rotation
 * clicks the red and green counts must swap within a tolerance. The internal view must differ from
 * the outside one, and going back to the projection hides the core picture box. The test is
 * inconclusive, not failed, when the form reports no OpenGL support.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// The 3-D core view through OpenGL.
    /// </summary>
    [TestFixture]
    public class CoreTests : FormTestBase
    {
        /// <summary>
        /// Samples only every second column of every second row, so the result is about a quarter
        /// of the matching pixels: a 400 × 300 bitmap gives at most 200 · 150 = 30000 samples. The
        /// thresholds below are compared against these sampled counts, not against pixel totals.
        /// </summary>
        static int Count(Bitmap bitmap, Func<Color, bool> test)
        {
            int count = 0;
            for (int y = 0; y < bitmap.Height; y += 2)
            {
                for (int x = 0; x < bitmap.Width; x += 2)
                {
                    if (test(bitmap.GetPixel(x, y)))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Loose bounds, so shaded pixels on the cylinder still count: the written red 200 passes,
        /// and so does a pixel dimmed to red 121 with little green or blue.
        /// </summary>
        static bool IsRed(Color c)
        {
            return c.R > 120 && c.G < 40 && c.B < 40;
        }

        /// <summary>
        /// The same loose bounds as IsRed, with green as the strong channel.
        /// </summary>
        static bool IsGreen(Color c)
        {
            return c.G > 120 && c.R < 40 && c.B < 40;
        }

        [Test]
        public void ShowsTheImageOnACylinderAndTurnsIt()
        {
            // Red on the west half of the turn, green on the east half.
            string path = Path.Combine(dir, "core.bip");
            // 360 columns by 2000 lines from depth 0 in 1 mm steps, so the image covers 0 to 1.999
            // m; columns 0–179 are red 200 and columns 180–359 are green 200.
            TestSupport.WriteBip(path, 360, 2000, 0f, 0.001f, 'A', 'M', (line, x) => x < 180 ? 0xC80000 : 0x00C800);
            Call("openBipFile", path);
            // Assume turns a false flag into an inconclusive result instead of a failure; the flag
            // is read only after the file has been opened.
            Assume.That(Get<bool>("bIsOpenGLSupported"), "OpenGL");

            Click("coreImageToolStripMenuItem");
            Assert.IsTrue(Get<PictureBox>("corePImagePictureBox").Visible);
            Bitmap outside = (Bitmap)TestSupport.Call(form, "getCoreImage");
            int red = Count(outside, IsRed), green = Count(outside, IsGreen);
            // At least 500 samples of either colour show that the cylinder was drawn; both counts
            // are kept as references for the turned view.
            Assert.Greater(red + green, 500);

            // A half turn shows the other side.
            for (int i = 0; i < 180; i++)
            {
                // Each click is taken as one degree of turn, so 180 clicks bring the opposite half
                // of the 360 columns to the front.
                Click("rotationToolStripMenuItem");
            }
            Bitmap turned = (Bitmap)TestSupport.Call(form, "getCoreImage");
            // The sides swap, so the red count from before should match the green count now,
            // within a tenth plus 20 samples; for red = 1000 that allows 880 to 1120.
            Assert.AreEqual(red, Count(turned, IsGreen), red / 10 + 20);
            Assert.AreEqual(green, Count(turned, IsRed), green / 10 + 20);

            Click("showCoreInternalToolStripMenuItem");
            Bitmap inside = (Bitmap)TestSupport.Call(form, "getCoreImage");
            Assert.Greater(Count(inside, IsRed) + Count(inside, IsGreen), 500);
            // Seen from inside, the visible red area changes, so an equal count would mean the
            // view did not switch.
            Assert.AreNotEqual(red, Count(inside, IsRed));

            Click("projectImageToolStripMenuItem");
            // Choosing the projection again hides the core picture box.
            Assert.IsFalse(Get<PictureBox>("corePImagePictureBox").Visible);
        }
    }
}
