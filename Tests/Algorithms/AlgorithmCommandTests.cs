/*
 * Drives the running program's Algorithms commands and checks what they leave in the document. The
 * optimal tour command is started from the menu, the toolbar and the O key, and the test checks
 * the added tours and a tour's error in the sidebar. The two k-means commands go through
 * RunKMeans, which fills and confirms the options dialog. Their refusals are read from message
 * boxes answered with OK. Shapes packs the rectangle and line segment counts into one number, so
 * after a cancelled or refused run a single assertion shows that the drawing is unchanged.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using Tests.Program;
using TspApplication;
using TspApplication.Dialogs;
using TspLibrary;

namespace Tests.Algorithms
{
    /// <summary>
    /// Calculate Optimal Tour and the two k-means calculations, run from the started program.
    /// </summary>
    [TestFixture]
    public class AlgorithmCommandTests : ProgramTest
    {
        /// <summary>Nine cities in three groups far apart.</summary>
        private static readonly int[] s_threeGroups = { 50, 50, 60, 55, 55, 65, 300, 60, 310, 70, 305, 50, 150, 400, 160, 410, 140, 405 };

        /// <summary>Starts an Algorithms menu command and answers its options dialog with the counts and OK.</summary>
        private static KMeansCalculationOptionsDialog RunKMeans(string menuItem, int min, int max)
        {
            Click("Algorithms", menuItem);
            KMeansCalculationOptionsDialog dialog = AppHarness.WaitForForm<KMeansCalculationOptionsDialog>();
            // The counts are set on the UI thread, where the dialog lives. The minimum is not
            // checked against the maximum here, so a test can pass 4 and 3 to make the dialog
            // refuse them.
            AppHarness.Ui(() =>
            {
                dialog.MinClusterCount = min;
                dialog.MaxClusterCount = max;
            });
            AppHarness.ClickButton(dialog, "OK");
            // The dialog is returned because after a refusal it stays open, and the caller can
            // correct a count and press OK on it again.
            return dialog;
        }

        /// <summary>
        /// Rectangles times 1000 plus segments: three rectangles and nine segments give 3009. This
        /// stays readable only while there are fewer than 1000 segments.
        /// </summary>
        private static int Shapes(TspForm form)
        {
            return AppHarness.Ui(() => form.View.Document.Rectangles.Count * 1000 + form.View.Document.LineSegments.Count);
        }

        [Test]
        public void OptimalTourFromMenuToolbarAndKeyIsAddedAndOtherToursShowTheirError()
        {
            TspForm form = NewDocument();
            // On the new document, which has no cities, the command must refuse with a message
            // instead of adding a tour.
            Click("Algorithms", "Calculate Optimal Tour");
            StringAssert.Contains("doesn't contain any cities", AppHarness.AnswerMessageBox("OK"));

            // Four cities at the corners of a 400 by 300 rectangle, whose shortest tour is the
            // perimeter, 1400.
            AddCities(form, 0, 0, 0, 300, 400, 300, 400, 0);
            TspDocument document = AppHarness.Ui(() => form.View.Document);
            // The order 0, 2, 1, 3 crosses both diagonals: 500 + 400 + 500 + 400 = 1800.
            AppHarness.Ui(() => document.Tours.Add(new DocumentTour2D("Crossed Tour", false,
                new Tour2D(document.Cities.ToCity2DList(), new[] { 0, 2, 1, 3 }))));
            Click("Algorithms", "Calculate Optimal Tour");
            // Each trigger must add exactly one tour. The counts 2, 3 and 4 show that the menu,
            // toolbar and key each worked once.
            AppHarness.WaitUntil(() => document.Tours.Count == 2, "the optimal tour from the menu");
            ClickTool("Calculate Optimal Tour");
            AppHarness.WaitUntil(() => document.Tours.Count == 3, "the optimal tour from the toolbar");
            AppHarness.PressKey(form, Keys.O);
            AppHarness.WaitUntil(() => document.Tours.Count == 4, "the optimal tour from the O key");
            AppHarness.Ui(() =>
            {
                // Index 3 is the tour the O key added.
                DocumentTour2D tour = document.Tours[3];
                Assert.IsTrue(tour.Name == "Optimal Tour" && tour.IsOptimal && tour.Visible);
                Assert.AreEqual(1400, tour.Length, 1e-9);
            });

            // The crossed tour is 1800 long, 28.57% over the optimal 1400.
            object itemsView = typeof(TspForm).GetField("tspDocumentItemsView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // The sidebar's tree is reached through private fields, so these names must match the
            // fields in TspForm and its items view.
            TreeView tree = (TreeView)itemsView.GetType().GetField("treeView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(itemsView);
            AppHarness.WaitUntil(() =>
            {
                tree.Parent.Refresh();
                // The node text puts the error in brackets before the name: (1800 − 1400) / 1400 =
                // 0.2857, shown as 28.57%.
                foreach (TreeNode node in tree.Nodes)
                    if (node.Text == "[28.57%] Crossed Tour")
                        return true;
                return false;
            }, "the crossed tour's error in the sidebar");
        }

        [Test]
        public void ApproximateKMeansDrawsTheClustersAndRefusesBadCounts()
        {
            TspForm form = NewDocument();
            AddCities(form, s_threeGroups);
            // A minimum of 4 above a maximum of 3 must be refused. The dialog stays open for the
            // retry below.
            KMeansCalculationOptionsDialog dialog = RunKMeans("Calculate Approximate K-Means", 4, 3);
            StringAssert.Contains("must not be below", AppHarness.AnswerMessageBox("OK"));
            AppHarness.Ui(() => dialog.MinClusterCount = 2);
            AppHarness.ClickButton(dialog, "OK");
            AppHarness.WaitUntil(() => form.View.Document.Rectangles.Count == 3, "a square for each of the three groups");
            // Besides three rectangles, the document holds nine line segments.
            Assert.AreEqual(3 * 1000 + 9, Shapes(form));

            // Ten clusters cannot be made from nine cities, so this run is refused.
            RunKMeans("Calculate Approximate K-Means", 2, 10);
            StringAssert.Contains("at least as many cities", AppHarness.AnswerMessageBox("OK"));
            Click("Algorithms", "Calculate Approximate K-Means");
            AppHarness.ClickButton(AppHarness.WaitForForm<KMeansCalculationOptionsDialog>(), "Cancel");
            // The dialog is gone once the only open forms are the main window and its MDI
            // children.
            AppHarness.WaitUntil(() => Application.OpenForms.Count == 1 + Main.MdiChildren.Length, "the dialog to close");
            // The refused and cancelled runs must leave the earlier result as it was.
            Assert.AreEqual(3 * 1000 + 9, Shapes(form));
        }

        [Test]
        public void OptimalKMeansDrawsTheClustersAndCancellingItsProgressChangesNothing()
        {
            TspForm form = NewDocument();
            AddCities(form, s_threeGroups);
            // The range 2 to 5 includes 3, so the clusterer has to choose the group count itself.
            RunKMeans("Calculate Optimal K-Means", 2, 5);
            AppHarness.WaitUntil(() => form.View.Document.Rectangles.Count == 3, "a square for each of the three groups");
            Assert.AreEqual(3 * 1000 + 9, Shapes(form));

            // 12 optimal clusters of 69 cities take far longer than the second before the dialog.
            Random random = new Random(69);
            // Sixty more cities from a fixed seed bring the map to 69 cities.
            for (int i = 0; i < 60; i++)
                AddCities(form, random.Next(512), random.Next(512));
            // Equal minimum and maximum force exactly 12 clusters.
            RunKMeans("Calculate Optimal K-Means", 12, 12);
            AppHarness.ClickButton(AppHarness.WaitForForm<ProgressIndicatorDialog>(), "Cancel");
            AppHarness.WaitUntil(() => Application.OpenForms.Count == 1 + Main.MdiChildren.Length, "the progress dialog to close");
            // Cancelling the progress dialog must leave the three squares and nine segments from
            // the first run.
            Assert.AreEqual(3 * 1000 + 9, Shapes(form));
        }
    }
}
