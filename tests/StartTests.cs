/*
 * Checks the main form with no image open, its about text, and its monitor setting across a
 * restart. Commands gathers the leaf items of the main and context menus, and the first test
 * clicks each enabled one while AnswerDialogs cancels any dialog that opens; the window must
 * survive. Another test opens two images before closing and expects the header pointer to be
 * cleared. A third closes and recreates the form and expects the monitor choice to be reloaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// The main window with no image open, its help and its settings across a restart.
    /// </summary>
    [TestFixture]
    public class StartTests : FormTestBase
    {
        /// <summary>
        /// Only items without submenus count as commands. Submenu headers are walked into but not
        /// yielded, and separators and other non-menu items are skipped.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Commands(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.DropDownItems.Count == 0)
                {
                    yield return menuItem;
                }
                foreach (ToolStripMenuItem child in Commands(menuItem.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        [Test]
        public void WithNoImageEveryCommandIsDisabledOrHarmless()
        {
            // These commands start disabled while no image is open.
            foreach (string name in new[] { "openDataFileToolStripMenuItem", "propertyToolStripMenuItem", "saveImageToolStripMenuItem",
                "nextToolStripMenuItem", "depthToolStripMenuItem", "coreImageToolStripMenuItem", "automaticScrollToolStripMenuItem" })
            {
                Assert.IsFalse(Get<ToolStripItem>(name).Enabled, name);
            }
            List<ToolStripMenuItem> commands = new List<ToolStripMenuItem>(Commands(Get<MenuStrip>("mainMenuStrip").Items));
            commands.AddRange(Commands(Get<ContextMenuStrip>("contextMenuStrip").Items));
            foreach (ToolStripMenuItem command in commands)
            {
                // Exit and contents are left out. Every other enabled command is clicked, and any
                // modal dialog it opens is cancelled, because AnswerDialogs gets no answer.
                if (command.Enabled && command.Name != "exitToolStripMenuItem" && command.Name != "contentsToolStripMenuItem")
                {
                    TestSupport.AnswerDialogs(() => command.PerformClick());
                }
            }
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(Get<PictureBox>("mainPictureBox"), Get<PictureBox>("mainPictureBox").ContextMenuStrip.SourceControl ?? Get<PictureBox>("mainPictureBox"));

            var texts = TestSupport.AnswerDialogs(() => Click("aboutToolStripMenuItem"));
            // texts[0] is the first dialog met, the about box, and it must show the version
            // string.
            StringAssert.Contains("1.0.0.0", texts[0]);
        }

        [Test]
        public void ExitWithAnImageOpenFreesItsHeaderOnce()
        {
            Call("openBipFile", WriteImage("a.bip", 360, 0f, 'A'));
            Call("openBipFile", WriteImage("b.bip", 360, 0f, 'A'));
            // Application.Exit closes the form, then disposes it again under Mono.
            form.Close();
            // After Close the form's header pointer is zero, so the extra Dispose that follows has
            // nothing left to free.
            Assert.AreEqual(IntPtr.Zero, TestSupport.GetPointer(form, "mpBipHeader"));
            form.Dispose();
        }

        [Test]
        public void TheMonitorChoiceIsThereAfterARestart()
        {
            Click("set3ToolStripMenuItem");
            // The new form must read back set 3, so the choice has to be stored by the time this
            // close finishes.
            form.Close();
            // The new form replaces the field, so CloseForm closes it at teardown.
            form = new mainForm();
            form.Show();
            Assert.AreEqual(3, Get<Solrivo.Settings>("mSettings").Monitor);
            Assert.IsTrue(Get<ToolStripMenuItem>("set3ToolStripMenuItem").Checked);
            Assert.IsFalse(Get<ToolStripMenuItem>("noneToolStripMenuItem").Checked);
        }
    }
}
