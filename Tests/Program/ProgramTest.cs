using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspLibrary;

namespace Tests.Program
{
    /// <summary>
    /// Base of the tests that drive the started program through its main window. Every member
    /// that touches a control runs on the UI thread.
    /// </summary>
    public abstract class ProgramTest
    {
        protected static MainForm Main
        {
            get { return AppHarness.MainForm; }
        }

        [TearDown]
        public void CloseEverything()
        {
            AppHarness.Reset();
        }

        /// <summary>File > New; returns the new document's form.</summary>
        protected static TspForm NewDocument()
        {
            Click("File", "New");
            return AppHarness.Ui(() => (TspForm)Main.ActiveMdiChild);
        }

        /// <summary>Clicks the menu item at a path of captions ('&amp;' ignored), e.g. "Map", "Configure".</summary>
        protected static void Click(params string[] path)
        {
            AppHarness.BeginUi(() => MenuItem(path).PerformClick());
        }

        /// <summary>Clicks the main tool strip's item whose text or tooltip starts with text.</summary>
        protected static void ClickTool(string text)
        {
            AppHarness.BeginUi(() => Tool(text).PerformClick());
        }

        /// <summary>The menu item at a path of captions in the main window's menu bar; on the UI thread.</summary>
        protected static ToolStripMenuItem MenuItem(params string[] path)
        {
            ToolStripItemCollection items = Strip<MenuStrip>().Items;
            ToolStripMenuItem item = null;
            foreach (string caption in path)
            {
                item = null;
                foreach (ToolStripItem candidate in items)
                    if (candidate.Text.Replace("&", "") == caption)
                        item = (ToolStripMenuItem)candidate;
                Assert.IsNotNull(item, "menu item " + caption);
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>The main tool strip's item whose text or tooltip starts with text; on the UI thread.</summary>
        protected static ToolStripItem Tool(string text)
        {
            foreach (ToolStripItem item in Strip<ToolStrip>().Items)
                if (item.Text.StartsWith(text) || (item.ToolTipText != null && item.ToolTipText.StartsWith(text)))
                    return item;
            Assert.Fail("tool strip item " + text);
            return null;
        }

        /// <summary>The main window's strip of type T, other than the special-purpose one; on the UI thread.</summary>
        protected static T Strip<T>() where T : ToolStrip
        {
            foreach (Control c in Main.Controls)
                if (c.GetType() == typeof(T) && c != Main.specialPurposeToolStrip)
                    return (T)c;
            return null;
        }

        /// <summary>Clicks the document's view at a map point with a mouse button.</summary>
        protected static void ClickMap(TspForm form, int x, int y, MouseButtons button)
        {
            // The canvas has a border of one city radius (15 pixels at 100%).
            AppHarness.CallProtected(form.View, "OnMouseClick", new MouseEventArgs(button, 1, x + 15, y + 15, 0));
        }

        /// <summary>Adds cities straight to the document (setup, not a command under test).</summary>
        protected static void AddCities(TspForm form, params int[] xy)
        {
            AppHarness.Ui(() =>
            {
                for (int i = 0; i < xy.Length; i += 2)
                    form.View.Document.Cities.Add(new DocumentCity2D(xy[i], xy[i + 1]));
            });
        }
    }
}
