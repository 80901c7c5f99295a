/*
 * Runs Cluster Image and the k-means and camera pyramid tours from the started program's menus on
 * seeded documents. Each command is started through the active form's private menu-item field, and
 * its options dialog is answered with OK. The command's results in the document's rectangles,
 * tours or groups are then polled for. Run<Form> answers no dialog, so a test that uses it handles
 * the options dialog or the error message box itself. SetUp resets the harness before each test,
 * so the document just created is the active one.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspApplication.Dialogs;
using TspLibrary;
using TspLibrary.Pyramids;

namespace Tests.Pyramids
{
    /// <summary>
    /// Cluster Image and the two pyramid tours, run from the started program's menus.
    /// </summary>
    [TestFixture]
    public class PyramidCommandTests
    {
        [SetUp]
        public void SetUp()
        {
            // Resetting first leaves no document but the ones this test creates.
            AppHarness.Reset();
        }

        /// <summary>A new document with the cities (seeded, uniform) and the image.</summary>
        private static TspDocument NewDocument(int cityCount, Bitmap image)
        {
            return AppHarness.Ui(() =>
            {
                AppHarness.MainForm.CreateTspForm(null);
                TspDocument document = ((TspForm)AppHarness.MainForm.ActiveMdiChild).View.Document;
                // Seeding with the city count gives the same map on every run for a given count.
                Random random = new Random(cityCount);
                for (int i = 0; i < cityCount; i++)
                    document.Cities.Add(new DocumentCity2D(random.Next(512), random.Next(512)));
                document.Image = image;
                return document;
            });
        }

        /// <summary>A 512 x 512 white image with two dark squares far apart.</summary>
        private static Bitmap TwoBlobs()
        {
            Bitmap image = new Bitmap(512, 512);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(System.Drawing.Color.White);
                g.FillRectangle(Brushes.Black, 40, 40, 60, 60);
                g.FillRectangle(Brushes.Black, 400, 380, 60, 60);
            }
            return image;
        }

        /// <summary>Starts the active document's menu command and answers its options dialog with OK.</summary>
        private static void Run<TDialog>(string menuItem) where TDialog : Form
        {
            AppHarness.BeginUi(() =>
            {
                // The menu items are private fields of TspForm and are looked up by name. BeginUi
                // is needed because the click opens a modal dialog.
                FieldInfo field = typeof(TspForm).GetField(menuItem, BindingFlags.Instance | BindingFlags.NonPublic);
                ((ToolStripMenuItem)field.GetValue(AppHarness.MainForm.ActiveMdiChild)).PerformClick();
            });
            // Run<Form> skips the OK, for cases where the command should stop before its options
            // dialog, or where the test answers that dialog itself.
            if (typeof(TDialog) != typeof(Form))
                AppHarness.ClickButton(AppHarness.WaitForForm<TDialog>(), "OK");
        }

        /// <summary>
        /// TakePhoto splits 0 to 512 on each axis into 50 cells, and this counts the cells with an
        /// intensity above zero.
        /// </summary>
        private static int LitPixels(Camera camera)
        {
            int lit = 0;
            foreach (double intensity in camera.TakePhoto(0, 512, 50, 0, 512, 50))
                lit += intensity > 0 ? 1 : 0;
            return lit;
        }

        [Test]
        public void ClusterImageDrawsASquareForEachClusteredPixelAndEachCentroid()
        {
            TspDocument document = NewDocument(50, null);
            Run<ImageClusteringOptionsDialog>("clusterImageToolStripMenuItem");
            // The command works in the background, so the test waits for its first rectangles.
            AppHarness.WaitUntil(() => document.Rectangles.Count > 0, "the cities' clusters");
            // One square is drawn per lit pixel and one per centroid, so taking away the lit cells
            // of the cities' photo leaves the centroid count, which is allowed to range from 2 to
            // 8.
            int centroids = AppHarness.Ui(() => document.Rectangles.Count) - LitPixels(new PointsCamera(document.Cities.ToCity2DList()));
            Assert.That(centroids >= 2 && centroids <= 8, "centroid squares: " + centroids);

            Bitmap image = TwoBlobs();
            document = NewDocument(0, image);
            Run<ImageClusteringOptionsDialog>("clusterImageToolStripMenuItem");
            AppHarness.WaitUntil(() => document.Rectangles.Count > 0, "the image's clusters");
            // Two far-apart dark squares must give exactly two centroids, so the count is the lit
            // pixels plus 2.
            Assert.AreEqual(LitPixels(new ImageCamera(image)) + 2, AppHarness.Ui(() => document.Rectangles.Count));

            NewDocument(0, null);
            // With neither cities nor an image, the options dialog still opens, and the error
            // comes only after OK.
            Run<Form>("clusterImageToolStripMenuItem");
            AppHarness.ClickButton(AppHarness.WaitForForm<ImageClusteringOptionsDialog>(), "OK");
            StringAssert.Contains("either be cities or an image", AppHarness.AnswerMessageBox("OK"));
        }

        [Test]
        public void KMeansPyramidTourAddsTheTourAndItsIntermediateTours()
        {
            TspDocument document = NewDocument(40, null);
            Run<PyramidSolverOptionsDialog>("calculateKMeansPyramidTourToolStripMenuItem");
            // More than one tour means the intermediate tour has been added as well as the final
            // one.
            AppHarness.WaitUntil(() => document.Tours.Count > 1, "the k-means tours");
            AppHarness.Ui(() =>
            {
                Assert.AreEqual("KMeans Tour", document.Tours[0].Name);
                // The final tour holds every one of the 40 cities.
                Assert.AreEqual(40, document.Tours[0].Points.Count);
                Assert.AreEqual("KMeans Intermediate Tour", document.Tours[1].Name);
            });
        }

        [Test]
        public void CameraPyramidTourOfCitiesOrImageAddsTheToursAndTheLevelsToStepThrough()
        {
            // Forty cities first, then an empty map carrying the two-blob image.
            foreach (int cityCount in new[] { 40, 0 })
            {
                TspDocument document = NewDocument(cityCount, cityCount > 0 ? null : TwoBlobs());
                Run<CameraPyramidSolverOptionsDialog>("calculateCameraPyramidTourToolStripMenuItem");
                AppHarness.WaitUntil(() => document.Groups.Count > 0, "the camera tours");
                AppHarness.Ui(() =>
                {
                    Assert.AreEqual("Camera Tour", document.Tours[0].Name);
                    Assert.AreEqual("Camera Intermediate Tour", document.Tours[1].Name);
                    Assert.AreEqual("Level 1 Clusters", document.Groups[0].Name);
                    // Only a map of cities has a known point count.
                    if (cityCount > 0)
                        Assert.AreEqual(cityCount, document.Tours[0].Points.Count);
                });

                // ] with every element shown shows the first alone.
                AppHarness.PressKey(AppHarness.MainForm.ActiveMdiChild, Keys.OemCloseBrackets);
                // After ], only the first tour stays visible, while the intermediate tour and the
                // level groups are hidden.
                AppHarness.Ui(() =>
                {
                    Assert.IsTrue(document.Tours[0].Visible && !document.Tours[1].Visible && !document.Groups[0].Visible);
                });
            }

            // One city and no image are too little, so the message box comes before any options
            // dialog, and Run<Form> answers nothing.
            NewDocument(1, null);
            Run<Form>("calculateCameraPyramidTourToolStripMenuItem");
            StringAssert.Contains("at least 2 cities or an image", AppHarness.AnswerMessageBox("OK"));
        }
    }
}
