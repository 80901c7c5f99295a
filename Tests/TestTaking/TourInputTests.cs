/*
 * Draws a tour with Mode > Input Tour on a new four-city document. A repeated click is ignored.
 * The closing click on the first city asks whether to keep the tour: No takes the click back, and
 * Yes adds a "User Tour" and empties the path. The test expects the prompt's map number to be one
 * more than the collected tours already in the results folder.
 */
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspApplication.TspViewTools;
using TspLibrary;

namespace Tests.TestTaking
{
    /// <summary>
    /// Mode > Input Tour on a document, as a person draws a tour.
    /// </summary>
    [TestFixture]
    public class TourInputTests : TestRun
    {
        [Test]
        public void ClickingEveryCityAndTheFirstAgainAsksAndAddsTheUserTour()
        {
            // With one earlier collected tour in the results folder, the prompt below is expected
            // to say map 2.
            Directory.CreateDirectory(ResultsFolder);
            File.WriteAllText(Path.Combine(ResultsFolder, "earlier-CollectedTour.tspx"), "");
            Click("File", "New");
            TspForm form = Active<TspForm>();
            List<Point2D> cities = MakeCities(4, 1);
            AppHarness.Ui(() => cities.ForEach(c => form.View.Document.Cities.Add(new DocumentCity2D(c))));
            Click("Mode", "Input Tour");

            ClickCity(form, cities[0]);
            ClickCity(form, cities[1]);
            ClickCity(form, cities[1]);
            Assert.AreEqual(2, AppHarness.Ui(() => form.View.TemporaryPath.Cities.Count), "a city already in the path does nothing");
            ClickCity(form, cities[2]);
            ClickCity(form, cities[3]);

            // Not waited on, because this click opens the confirmation box.
            ClickCity(form, cities[0], false);
            StringAssert.StartsWith("You did map 2 out of 30.", AppHarness.AnswerMessageBox("No"));
            // No leaves the four cities in the path and adds no tour.
            AppHarness.WaitUntil(() => form.View.TemporaryPath.Cities.Count == 4, "No to take back the closing click");
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.Document.Tours.Count));

            ClickCity(form, cities[0], false);
            AppHarness.AnswerMessageBox("Yes");
            AppHarness.WaitUntil(() => form.View.Document.Tours.Count == 1, "the tour to be added");
            Assert.AreEqual("User Tour", AppHarness.Ui(() => form.View.Document.Tours[0].Name));
            // The tour's length is the closed length in click order.
            Assert.AreEqual(TourLength(cities), AppHarness.Ui(() => form.View.Document.Tours[0].Length), 1e-9);
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.TemporaryPath.Cities.Count));

            // Leaving input mode makes the edit tool the form's tool again.
            Click("Mode", "Edit");
            Assert.IsInstanceOf<EditTool>(AppHarness.Ui(() => form.Tool));
        }
    }
}
