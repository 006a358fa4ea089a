/*
 * Sets up the shared environment for the form tests: a throwaway configuration folder named
 * through XDG_CONFIG_HOME and, for each test deriving from FormTestBase, a fresh temporary working
 * folder and a shown main form. Subclasses write images with WriteImage, drive the form with Click
 * and Call, read its state with Get, Handle and CurrentDepth, and capture its drawing with Render.
 * OpenForm must run before any helper, and CloseForm closes the form before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// Each test's own settings folder, so that the user's settings stay untouched.
    /// </summary>
    [SetUpFixture]
    public class TestEnvironment
    {
        /// <summary>
        /// Kept so that TearDown deletes the same folder that SetUp named.
        /// </summary>
        string home;

        [SetUp]
        public void SetUp()
        {
            home = Path.Combine(Path.GetTempPath(), "bipshome" + Guid.NewGuid().ToString("N"));
            // Points the XDG configuration folder at a uniquely named folder, which is not created
            // here, so settings written through it stay apart from the user's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        [TearDown]
        public void TearDown()
        {
            // The folder exists only if something wrote into it.
            if (Directory.Exists(home))
            {
                Directory.Delete(home, true);
            }
        }
    }

    /// <summary>
    /// The main window, shown as the program shows it, with image files in a folder of its own.
    /// </summary>
    public abstract unsafe class FormTestBase
    {
        /// <summary>
        /// The test's temporary folder, which is also the process's current directory while the
        /// test runs.
        /// </summary>
        protected string dir;
        /// <summary>
        /// Tests that restart the form replace this field, so CloseForm closes whichever form is
        /// current.
        /// </summary>
        internal mainForm form;
        string startDirectory;

        [SetUp]
        public void OpenForm()
        {
            startDirectory = Directory.GetCurrentDirectory();
            dir = Path.Combine(Path.GetTempPath(), "bipsform" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Relative paths resolved during the test point into the throwaway folder.
            Directory.SetCurrentDirectory(dir);
            form = new mainForm();
            form.Show();
            // Processes pending messages so the form has finished showing before the test starts.
            Application.DoEvents();
        }

        [TearDown]
        public void CloseForm()
        {
            // Close disposes the form, and the form frees its header once.
            form.Close();
            // The working directory is restored first, so the folder being deleted is not the
            // current one.
            Directory.SetCurrentDirectory(startDirectory);
            Directory.Delete(dir, true);
        }

        // Lines above line 200 are gray 200, the rest dark blue.
        protected static int Pixel(int line, int x)
        {
            return line < 200 ? 0xC8C8C8 : 0x000040;
        }

        protected string WriteImage(string name, int angularResolution, float startDepth, char orientation)
        {
            string path = Path.Combine(dir, name);
            // 1000 lines at 1 mm each make 1 m of image. The locality and boring texts must fit in
            // 20 bytes, so name can be at most 16 ASCII characters.
            TestSupport.WriteBip(path, angularResolution, 1000, startDepth, 0.001f, orientation, 'M', Pixel, "Loc " + name, "Bor " + name);
            return path;
        }

        protected T Get<T>(string name)
        {
            return TestSupport.Get<T>(form, name);
        }

        protected void Call(string name, params object[] args)
        {
            TestSupport.Call(form, name, args);
        }

        protected void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
            // Handlers may post further work, and DoEvents runs it before the test checks the
            // result.
            Application.DoEvents();
        }

        protected void* Handle()
        {
            return TestSupport.GetPointer(form, "handleBip").ToPointer();
        }

        protected float CurrentDepth()
        {
            // The depth of the form's current line, read from the native reader through the form's
            // own handle.
            return Module1.BIPSCORE_getDepth(Handle(), Get<int>("mCurrentLine"));
        }

        protected Bitmap Render()
        {
            PictureBox box = Get<PictureBox>("mainPictureBox");
            // The caller owns the returned bitmap and must dispose it.
            Bitmap bitmap = new Bitmap(box.Width, box.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Call("renderImage", g, false);
            }
            return bitmap;
        }
    }
}
