/*
 * Edits test files through the TestForm document window and its File menu. Open starts File >
 * Open, answers the file dialog, and waits until the active window is a TestForm for that path.
 * The first test edits the selected task, then checks Save, Save As and the reopened contents. The
 * second test alternates map and test windows to check that each one's menu items are merged in.
 */
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;

namespace Tests.TestTaking
{
    /// <summary>
    /// Opens a test, changes a task, saves it with Save and Save As, and reopens both.
    /// </summary>
    [TestFixture]
    public class TestFormTests : TestRun
    {
        private TestForm Open(string path)
        {
            BeginClick("File", "Open");
            AppHarness.AnswerFileDialog(path);
            // Comparing FilePath keeps an already open test form from being taken for the new one,
            // as when copy.txt is opened over test.txt.
            AppHarness.WaitUntil(() => AppHarness.MainForm.ActiveMdiChild is TestForm &&
                ((TestForm)AppHarness.MainForm.ActiveMdiChild).FilePath == path, "the test to open");
            return Active<TestForm>();
        }

        [Test]
        public void ATestIsOpenedChangedSavedAndSavedAs()
        {
            string path = Path.Combine(Folder, "test.txt");
            File.WriteAllLines(path, new[] { "Message intro.txt", "Problem map1.tspx" });
            TestForm form = Open(path);
            // The title shows the file name without its folder.
            Assert.AreEqual("test.txt", AppHarness.Ui(() => form.Text));
            Assert.AreEqual(2, AppHarness.Ui(() => AppHarness.FindControl<ListBox>(form, "tasksListBox").Items.Count));

            AppHarness.Ui(() =>
            {
                // Kind and file edits apply to the selected task, so task 1 becomes "Message
                // thanks.txt", as the saved lines show.
                AppHarness.FindControl<ListBox>(form, "tasksListBox").SelectedIndex = 1;
                AppHarness.FindControl<ComboBox>(form, "kindComboBox").SelectedItem = "Message";
                AppHarness.FindControl<TextBox>(form, "fileTextBox").Text = "thanks.txt";
            });
            Click("File", "Save");
            CollectionAssert.AreEqual(new[] { "Message intro.txt", "Message thanks.txt" }, File.ReadAllLines(path));

            string copy = Path.Combine(Folder, "copy.txt");
            // Add appends a task, and the file edit goes to that task. The cast below shows that
            // it is a Problem task.
            AppHarness.Ui(() => AppHarness.FindControl<Button>(form, "addButton").PerformClick());
            AppHarness.Ui(() => AppHarness.FindControl<TextBox>(form, "fileTextBox").Text = "map2.tspx");
            BeginClick("File", "Save As");
            AppHarness.AnswerFileDialog(copy);
            // Save As ends after its dialog closes, so the title is polled.
            AppHarness.WaitUntil(() => form.Text == "copy.txt", "the title to show the new file");
            AppHarness.Ui(() => form.Close());

            // The original still has two tasks: Save As wrote only the copy.
            Assert.AreEqual(2, Open(path).Document.Tasks.Count);
            TestForm reopened = Open(copy);
            Assert.AreEqual(3, reopened.Document.Tasks.Count);
            Assert.AreEqual("thanks.txt", ((OkCancelBoxTask)reopened.Document.Tasks[1]).ContentFile);
            Assert.AreEqual("map2.tspx", ((SolveTspProblemTask)reopened.Document.Tasks[2]).ProblemFile);
        }

        [Test]
        public void AMapOpenedAfterATestGetsItsMenusAndTheTestItsOwn()
        {
            string path = Path.Combine(Folder, "test.txt");
            File.WriteAllLines(path, new[] { "Message intro.txt" });
            TestForm test = Open(path);
            AppHarness.Ui(() => test.Close());
            // The second pass follows a test window that is still open, so both orders of map and
            // test windows are covered.
            for (int i = 0; i < 2; i++)
            {
                Click("File", "New");
                Assert.IsTrue(AppHarness.Ui(() => FindItem("File", "Save As (Advanced)").Enabled));
                // FindItem throws when the item is missing, so these calls alone show that the
                // map's menus are present.
                FindItem("File", "Import");
                FindItem("Algorithms", "Calculate Optimal Tour");
                Open(path);
                Assert.IsTrue(AppHarness.Ui(() => FindItem("File", "Save").Enabled));
            }
        }
    }
}
