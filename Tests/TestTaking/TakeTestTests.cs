/*
 * Drives Tools > Take Test end to end in the running program, answering each dialog and message
 * box in the order the program shows it. LayOutTestRun writes the study files into the working
 * directory that TestRun sets for each test, plus a "files" folder holding the test file, its
 * message and two seeded maps. StartTest answers the options dialog. WaitForMap and DrawTourOnMap
 * rebuild a map's cities from its seed to recognise the shown map and click its tour. Clicks that
 * open a modal box are only started, so the next AnswerMessageBox can close that box.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspApplication.Dialogs;
using TspLibrary;

namespace Tests.TestTaking
{
    /// <summary>
    /// Tools > Take Test in the README's layout: a message task and two 50-city problems.
    /// </summary>
    [TestFixture]
    public class TakeTestTests : TestRun
    {
        /// <summary>
        /// Lays out a test run in the working directory: the study's three files, the results
        /// folder, and in "files" the test's message and problem maps 1 and 2; returns the test file.
        /// </summary>
        private string LayOutTestRun(params string[] tasks)
        {
            File.WriteAllLines("solutionInfo.txt", new[] { "unused", "Well done on map one.", "Well done on map two." });
            File.WriteAllLines("randomNumbers.txt", new[] { "1", "2" });
            File.WriteAllLines("NoColorOptimalLength.txt", new[] { "0", "1234.5", "2345.5" });
            // The collected tours are written here, so it has to exist before the test starts.
            Directory.CreateDirectory(ResultsFolder);
            string files = Path.Combine(Folder, "files");
            Directory.CreateDirectory(files);
            File.WriteAllText(Path.Combine(files, "intro.txt"), "Draw the shortest tour.");
            // Map n is made from seed n, so MakeCities(50, n) later gives the same cities in the
            // same order.
            for (int n = 1; n <= 2; n++)
                SaveMap(Path.Combine(files, "TSPMap_RandomPoints_Color_SwitchCost_" + n + ".tspx"), MakeCities(50, n));
            // One task a line, as its kind and its file name.
            File.WriteAllLines(Path.Combine(files, "test.txt"), tasks);
            return Path.Combine(files, "test.txt");
        }

        /// <summary>Starts Tools > Take Test and answers its options dialog.</summary>
        private void StartTest(string testFile, string results = null)
        {
            // Not waited on, because the handler blocks in the modal options dialog until OK.
            BeginClick("Tools", "Take Test");
            TestTakingOptionsDialog dialog = AppHarness.WaitForForm<TestTakingOptionsDialog>();
            AppHarness.Ui(() =>
            {
                dialog.TestFile = testFile;
                // test.txt names its files without a folder, so they are looked up in this folder.
                dialog.TestFilesDirectory = Path.GetDirectoryName(testFile);
                // With no folder given the default ResultsFolder is used; the third test passes
                // another one.
                dialog.ResultsDirectory = results ?? ResultsFolder;
            });
            AppHarness.ClickButton(dialog, "OK");
        }

        /// <summary>Waits until the test's document shows map n and returns its form.</summary>
        private TspForm WaitForMap(int n)
        {
            // Both maps have 50 cities, so their first city tells them apart.
            Point2D first = MakeCities(50, n)[0];
            AppHarness.WaitUntil(() =>
            {
                TspForm active = AppHarness.MainForm.ActiveMdiChild as TspForm;
                return active != null && active.View.Document.Cities.Count == 50 &&
                    active.View.Document.Cities[0].ToCity2D() == first;
            }, "map " + n);
            return Active<TspForm>();
        }

        /// <summary>Clicks the cities of map n in order and then the first again.</summary>
        private void DrawTourOnMap(TspForm form, int n)
        {
            List<Point2D> cities = MakeCities(50, n);
            foreach (Point2D city in cities)
                ClickCity(form, city);
            // The closing click opens the "You did map" box, so waiting for it would block.
            ClickCity(form, cities[0], false);
        }

        [Test]
        public void TakingATestShowsTheMessageRunsBothMapsAndScoresEachTour()
        {
            string testFile = LayOutTestRun("Message intro.txt",
                "Problem TSPMap_RandomPoints_Color_SwitchCost_1.tspx", "Problem TSPMap_RandomPoints_Color_SwitchCost_2.tspx");
            StartTest(testFile);
            // A message task shows its file's text first, then the ready prompt comes before the
            // map.
            Assert.AreEqual("Draw the shortest tour.", AppHarness.AnswerMessageBox("OK"));
            Assert.AreEqual("Click OK when ready.", AppHarness.AnswerMessageBox("OK"));
            DrawTourOnMap(WaitForMap(1), 1);
            StringAssert.StartsWith("You did map 1 out of 30.", AppHarness.AnswerMessageBox("Yes"));

            Form1 result = AppHarness.WaitForForm<Form1>();
            Assert.AreEqual("Well done on map one.", AppHarness.Ui(() => AppHarness.FindControl<Label>(result, "messageLabel").Text));
            // The tour was clicked in seed order and closed back to the first city, so its length
            // is TourLength of that order. The tolerance covers the label's rounding.
            Assert.AreEqual(TourLength(MakeCities(50, 1)), NumberOf(AppHarness.FindControl<Label>(result, "tourLengthLabel")), 0.01);
            Assert.AreEqual(1234.5, NumberOf(AppHarness.FindControl<Label>(result, "optimalLengthLabel")), 0.01);
            AppHarness.ClickButton(result, "OK");
            Assert.AreEqual("Click OK when ready.", AppHarness.AnswerMessageBox("OK"));

            // The special tool strip's Undo and Restart act on the tour being drawn.
            List<Point2D> cities = MakeCities(50, 2);
            TspForm form = WaitForMap(2);
            ClickCity(form, cities[0]);
            ClickCity(form, cities[1]);
            AppHarness.Ui(() => AppHarness.MainForm.specialPurposeToolStrip.Items["undoPlaceCityToolStripButton"].PerformClick());
            Assert.AreEqual(1, AppHarness.Ui(() => form.View.TemporaryPath.Cities.Count));
            AppHarness.Ui(() => AppHarness.MainForm.specialPurposeToolStrip.Items["restartInputtingTourToolStripButton"].PerformClick());
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.TemporaryPath.Cities.Count));

            // The path was emptied by Restart, so the whole tour is drawn from its first city.
            DrawTourOnMap(form, 2);
            StringAssert.StartsWith("You did map 2 out of 30.", AppHarness.AnswerMessageBox("Yes"));
            result = AppHarness.WaitForForm<Form1>();
            Assert.AreEqual("Well done on map two.", AppHarness.Ui(() => AppHarness.FindControl<Label>(result, "messageLabel").Text));
            AppHarness.ClickButton(result, "OK");
            // Each tour is saved as the map's name plus "-CollectedTour.tspx", and the program
            // ends with no document open and leaves automated mode.
            Assert.AreEqual("Test Completed.", AppHarness.AnswerMessageBox("OK"));
            Assert.IsTrue(File.Exists(Path.Combine(ResultsFolder, "TSPMap_RandomPoints_Color_SwitchCost_1-CollectedTour.tspx")));
            Assert.IsTrue(File.Exists(Path.Combine(ResultsFolder, "TSPMap_RandomPoints_Color_SwitchCost_2-CollectedTour.tspx")));
            Assert.AreEqual(0, AppHarness.Ui(() => AppHarness.MainForm.MdiChildren.Length));
            Assert.IsFalse(AppHarness.Ui(() => AppHarness.MainForm.Automated));
        }

        [Test]
        public void CancelOnAMessageAbortsTheTest()
        {
            StartTest(LayOutTestRun("Message intro.txt", "Problem TSPMap_RandomPoints_Color_SwitchCost_1.tspx"));
            // Cancel on the first message box ends the test at once, before any map.
            AppHarness.AnswerMessageBox("Cancel");
            Assert.AreEqual("Test Aborted!", AppHarness.AnswerMessageBox("OK"));
            // Automated is cleared after the abort box closes, so it is polled.
            AppHarness.WaitUntil(() => !AppHarness.MainForm.Automated, "the test to end");
        }

        [Test]
        public void TheTourIsScoredFromTheChosenResultsFolderAndNotFromAnEarlierRun()
        {
            string testFile = LayOutTestRun("Problem TSPMap_RandomPoints_Color_SwitchCost_1.tspx");
            // Deleting the default results folder makes scoring work only from the chosen folder.
            Directory.Delete(ResultsFolder);
            string results = Path.Combine(Folder, "chosen");
            Directory.CreateDirectory(results);
            // A tour of map 2 left from an earlier run.
            File.WriteAllText(Path.Combine(results, "TSPMap_RandomPoints_Color_SwitchCost_2-CollectedTour.tspx"), "");

            StartTest(testFile, results);
            // There is no message task, so the first box is the ready prompt.
            Assert.AreEqual("Click OK when ready.", AppHarness.AnswerMessageBox("OK"));
            DrawTourOnMap(WaitForMap(1), 1);
            AppHarness.AnswerMessageBox("Yes");
            Form1 result = AppHarness.WaitForForm<Form1>();
            // The length shown is that of the tour just drawn on map 1, not anything read from the
            // stale map 2 file.
            Assert.AreEqual(TourLength(MakeCities(50, 1)), NumberOf(AppHarness.FindControl<Label>(result, "tourLengthLabel")), 0.01);
            AppHarness.ClickButton(result, "OK");
            Assert.AreEqual("Test Completed.", AppHarness.AnswerMessageBox("OK"));
        }
    }
}
