/*
 * Drives the started program through AppHarness to check the main window's rules on several
 * points: menu merging and its undoing, which document's items and shortcuts are live, window
 * titles, a bad file, the exit prompt and the progress dialog. Dialogs and message boxes are
 * modal, so each test opens them with BeginUi and then answers them from the test thread. The base
 * class's TearDown calls AppHarness.Reset after every test. AddCity, CountTools and MenuTexts read
 * or change controls, so they are only called inside AppHarness.Ui.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspApplication.Dialogs;
using TspLibrary;

namespace Tests.Program
{
    /// <summary>
    /// The rules the commands rest on: the main window shows the active document's menus, tools and
    /// sidebar and nothing of the others, and gives its own back when the last one closes.
    /// </summary>
    [TestFixture]
    public class RuleTests : ProgramTest
    {
        [Test]
        public void ClosingTheLastDocumentRestoresTheMainWindowsOwnMenus()
        {
            // The menu bar as it is before any document opens, kept so it can be compared once the
            // documents are gone.
            string before = AppHarness.Ui(() => MenuTexts());
            NewDocument();
            NewDocument();
            // With two documents open and the first active, the File menu must hold one set of
            // items, all enabled, including Import, which the empty window's File menu lacks.
            AppHarness.Ui(() => Main.MdiChildren[0].Activate());
            Assert.AreEqual("File: New,Open...,-,Save,Save As,Save As (Advanced),Import,-,Page Setup...,Print Preview,Print...,Quick Print,-,Exit",
                AppHarness.Ui(() => MenuTexts().Split('|')[0]));
            // Reset closes the documents, so the menu bar must match the snapshot text exactly.
            AppHarness.Reset();
            Assert.AreEqual(before, AppHarness.Ui(() => MenuTexts()));
            // "(off)" marks a disabled item, so with no document open Save and Page Setup are
            // disabled.
            StringAssert.StartsWith("File: New,Open...,-,Save(off),Save As(off),Save As (Advanced)(off),-,Page Setup...(off)", before);
            // The bars on both sides show that Tools is a menu of its own between two others,
            // present with no document open.
            StringAssert.Contains("|Tools: Take Test...,Analyzer...|", before);
        }

        [Test]
        public void OnlyTheActiveDocumentsItemsAreShownAndAnswerShortcuts()
        {
            // Each document gets one undoable city, so a Ctrl+Z that reached the wrong document
            // would show up in the city counts.
            TspForm first = NewDocument();
            AddCity(first);
            TspForm second = NewDocument();
            AddCity(second);
            // Switching to the first and then back to the second makes any items left behind by
            // the first's merge show up in the counts below.
            AppHarness.Ui(() => first.Activate());
            AppHarness.Ui(() => second.Activate());
            Assert.AreEqual(2, AppHarness.Ui(() => MenuItem("Edit").DropDownItems.Count));
            // CountTools matches whole texts, so a second copy of the button would be counted.
            Assert.AreEqual(1, AppHarness.Ui(() => CountTools("Place Cities")));
            Assert.IsTrue(AppHarness.Ui(() => second.SidebarPanel.Visible && !first.SidebarPanel.Visible));

            // The shortcut must undo only the active document's Add City, leaving the other
            // document's city in place.
            AppHarness.PressKey(second.View, Keys.Control | Keys.Z);
            Assert.AreEqual(0, AppHarness.Ui(() => second.View.Document.Cities.Count));
            Assert.AreEqual(1, AppHarness.Ui(() => first.View.Document.Cities.Count));
        }

        [Test]
        public void NewDocumentsAreNumberedAndAFileShowsItsName()
        {
            string file = Path.Combine(Path.GetTempPath(), "tsp-rule-test.tspx");
            new TspDocument().Save(file, true, TspDocumentParts.All);
            // The numbering carries on across documents made earlier in the same program, so the
            // number is read rather than assumed: "Untitled 3" gives n = 3 and expects "Untitled
            // 4".
            int n = int.Parse(NewDocument().Text.Substring("Untitled ".Length));
            Assert.AreEqual("Untitled " + (n + 1), NewDocument().Text);
            // A form opened from a file takes the file name without its folder as its title.
            AppHarness.Ui(() => Main.CreateTspForm(file));
            Assert.AreEqual("tsp-rule-test.tspx", AppHarness.Ui(() => Main.ActiveMdiChild.Text));
        }

        [Test]
        public void AnUnreadableFileIsReportedAndOpensNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "tsp-rule-test-bad.tspx");
            File.WriteAllText(file, "not a document");
            // BeginUi, because the error box is modal and Ui would wait for it to close.
            AppHarness.BeginUi(() => Main.CreateTspForm(file));
            StringAssert.Contains("Could not open", AppHarness.AnswerMessageBox("OK"));
            Assert.AreEqual(0, AppHarness.Ui(() => Main.MdiChildren.Length));
        }

        [Test]
        public void ExitAsksAboutAChangedDocumentAndCancelKeepsTheProgramRunning()
        {
            AddCity(NewDocument());
            Click("File", "Exit");
            // Answering Cancel must stop the exit.
            StringAssert.StartsWith("Save changes to Untitled", AppHarness.AnswerMessageBox("Cancel"));
            Assert.IsTrue(AppHarness.Ui(() => Main.Visible && Main.MdiChildren.Length == 1));
            // The Map menu stays enabled, so the document's menus are still merged.
            Assert.IsTrue(AppHarness.Ui(() => MenuItem("Map").Enabled));
        }

        [Test]
        public void ProgressDialogClosesOnlyByForceUnlessItMayBeCancelled()
        {
            // False means the dialog may not be cancelled, so its button is hidden and Close is
            // refused.
            ProgressIndicatorDialog dialog = AppHarness.Ui(() => new ProgressIndicatorDialog("Working", false));
            AppHarness.BeginUi(() => dialog.ShowDialog());
            AppHarness.WaitForForm<ProgressIndicatorDialog>();
            Assert.IsFalse(AppHarness.Ui(() => AppHarness.FindControl<Button>(dialog, null).Visible));
            AppHarness.Ui(() => dialog.Close());
            Assert.IsTrue(AppHarness.Ui(() => dialog.Visible));
            AppHarness.Ui(() => dialog.ForceClose());
            // The close is handled on the UI thread, so the test polls until the dialog is gone.
            AppHarness.WaitUntil(() => !dialog.Visible, "the dialog to close");

            DialogResult result = DialogResult.None;
            dialog = AppHarness.Ui(() => new ProgressIndicatorDialog("Working", true));
            // ShowDialog runs on the UI thread, and its result is stored when it returns.
            AppHarness.BeginUi(() => result = dialog.ShowDialog());
            AppHarness.ClickButton(AppHarness.WaitForForm<ProgressIndicatorDialog>(), "Cancel");
            Assert.AreEqual(DialogResult.Cancel, result);
        }

        /// <summary>
        /// Wrapping the add in a completed update scope makes it one undoable step named "Add
        /// City", which the Ctrl+Z check relies on.
        /// </summary>
        static void AddCity(TspForm form)
        {
            AppHarness.Ui(() =>
            {
                using (UpdateScope update = form.View.Document.CreateUpdateScope("Add City"))
                {
                    form.View.Document.Cities.Add(new DocumentCity2D(10, 10));
                    update.Complete();
                }
            });
        }

        /// <summary>
        /// Unlike Tool, which returns the first prefix match, this counts every item whose whole
        /// text matches, so duplicates show; call it only on the UI thread.
        /// </summary>
        static int CountTools(string text)
        {
            int count = 0;
            foreach (ToolStripItem item in Strip<ToolStrip>().Items)
                if (item.Text == text)
                    count++;
            return count;
        }

        /// <summary>"Menu: item,item(off),-|..." for the menu bar's visible menus; on the UI thread.</summary>
        static string MenuTexts()
        {
            List<string> menus = new List<string>();
            foreach (ToolStripItem menu in Strip<MenuStrip>().Items)
            {
                // Menus that are not Available are left out, so only the menus on show count.
                if (!menu.Available)
                    continue;
                List<string> items = new List<string>();
                foreach (ToolStripItem item in ((ToolStripMenuItem)menu).DropDownItems)
                    items.Add(item is ToolStripSeparator ? "-" : item.Text.Replace("&", "") + (item.Enabled ? "" : "(off)"));
                menus.Add(menu.Text.Replace("&", "") + ": " + string.Join(",", items.ToArray()));
            }
            return string.Join("|", menus.ToArray());
        }
    }
}
