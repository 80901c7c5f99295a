/*
 * Saves collected tours and a map without a tour into ResultsFolder, runs Tools > Analyzer on that
 * folder through its dialog, and compares the list view's rows with lengths, the optimum and
 * errors worked out here. A second test checks the help file beside the program's executable, then
 * expects Help > Help to show its error box. Clicks and folder helpers come from TestRun.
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
    /// Tools > Analyzer on a folder of collected tours, and Help > Help.
    /// </summary>
    [TestFixture]
    public class AnalyzerAndHelpTests : TestRun
    {
        [Test]
        public void TheAnalyzerListsEachCollectedTourWithItsOptimalLengthAndError()
        {
            // A convex octagon: its optimal tour goes round it.
            List<Point2D> octagon = new List<Point2D> { new Point2D(100, 100), new Point2D(200, 80), new Point2D(300, 100),
                new Point2D(320, 200), new Point2D(300, 300), new Point2D(200, 320), new Point2D(100, 300), new Point2D(80, 200) };
            // The points are in order round a convex octagon, so the tour that follows them is
            // taken as the optimum.
            double optimal = TourLength(octagon);
            // Swapping points 1 with 2 and 5 with 6 makes the tour cross itself, which makes it
            // longer than going round.
            Tour2D crossed = new Tour2D(octagon, new[] { 0, 2, 1, 3, 4, 6, 5, 7 });
            Tour2D round = new Tour2D(octagon, new[] { 0, 1, 2, 3, 4, 5, 6, 7 });
            Directory.CreateDirectory(ResultsFolder);
            foreach (Tour2D tour in new[] { crossed, round })
            {
                TspDocument document = new TspDocument();
                document.Tours.Add(new DocumentTour2D("User Tour", false, tour));
                // The a-, b- and c- prefixes give the order in which the rows are compared below.
                document.Save(Path.Combine(ResultsFolder, (tour == crossed ? "a" : "b") + "-CollectedTour.tspx"), TspDocumentParts.TourAndLength);
            }
            // A map saved without any tour.
            SaveMap(Path.Combine(ResultsFolder, "c-NoTour.tspx"), octagon);

            BeginClick("Tools", "Analyzer");
            AnalyzerDialog dialog = AppHarness.WaitForForm<AnalyzerDialog>();
            // The path is set on the browse control directly, which avoids the folder picker.
            AppHarness.Ui(() => AppHarness.FindControl<PathBrowse>(dialog, "folderPathBrowse").Path = ResultsFolder);
            AppHarness.ClickButton(dialog, "Analyze");
            // The cells are read as text on the UI thread before the dialog closes.
            string[][] rows = AppHarness.Ui(() =>
            {
                List<string[]> texts = new List<string[]>();
                foreach (ListViewItem item in AppHarness.FindControl<ListView>(dialog, "resultsListView").Items)
                {
                    List<string> cells = new List<string>();
                    foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                        cells.Add(cell.Text);
                    texts.Add(cells.ToArray());
                }
                return texts.ToArray();
            });
            AppHarness.ClickButton(dialog, "Close");

            Assert.AreEqual(3, rows.Length);
            // Columns: file, length, optimum, error in percent, each to two decimals, where the
            // error is GetError times 100.
            CollectionAssert.AreEqual(new[] { "a-CollectedTour.tspx", crossed.Length.ToString("0.00"), optimal.ToString("0.00"),
                (crossed.GetError(optimal) * 100).ToString("0.00") + "%" }, rows[0]);
            CollectionAssert.AreEqual(new[] { "b-CollectedTour.tspx", optimal.ToString("0.00"), optimal.ToString("0.00"), "0.00%" }, rows[1]);
            // A file without a tour gets a row with its name and a message instead of numbers.
            CollectionAssert.AreEqual(new[] { "c-NoTour.tspx", "The file holds no tour." }, rows[2]);
        }

        [Test]
        public void TheHelpFileShipsBesideTheExecutableAndHelpReportsWhatThisMonoCannotOpen()
        {
            // ShowHelpCommand opens Help/TspApplicationUserReference.mht beside
            // Application.ExecutablePath; under NUnit that is nunit-console's, so the path is built
            // here the same way from the program's own executable.
            string help = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Help"),
                "TspApplicationUserReference.mht");
            // The file must be a web archive that holds the reference's Modes section.
            string text = File.ReadAllText(help);
            StringAssert.StartsWith("From:", text);
            StringAssert.Contains("Content-Type: multipart/related", text);
            StringAssert.Contains("<h2>Modes</h2>", text);

            // This Mono cannot open a document with Process.Start: the command's error box is the
            // result here.
            BeginClick("Help", "Help");
            // The command's error box is picked out by its title.
            Form box = AppHarness.WaitForForm(f => AppHarness.IsMessageBox(f) && f.Text == "Error Loading Help", "the help error box");
            AppHarness.ClickButton(box, "OK");
        }
    }
}
