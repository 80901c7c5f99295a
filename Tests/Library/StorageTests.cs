/*
 * Round-trips documents through the storage formats and TSPLIB import, each test inside a
 * temporary folder that SetUp creates and TearDown deletes with its contents. MakeDocument builds
 * a fixed document, which tests save with a chosen TspDocumentParts selection and read back into a
 * fresh TspDocument before comparing properties and counting events. One test reads the saved text
 * line by line. Another writes TSPLIB problem and tour files by hand and passes them straight to
 * StorageFileManager.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NUnit.Framework;
using TspLibrary;
using TspLibrary.Storage;

namespace Tests.Library
{
    /// <summary>
    /// The file formats a document is opened from and saved to, and TSPLIB import.
    /// </summary>
    [TestFixture]
    public class StorageTests
    {
        /// <summary>
        /// Holds one folder per test, so files saved by one test never meet those of another.
        /// </summary>
        private string m_folder;

        [SetUp]
        public void MakeFolder()
        {
            // Uses a random name under the system temp path, so runs that overlap do not share a
            // folder.
            m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_folder);
        }

        [TearDown]
        public void RemoveFolder()
        {
            // The recursive flag lets the delete succeed while the files the test saved are still
            // inside.
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Places city i at ((i * 37) % 300, (i * 53) % 200), so every city stays inside the 300 x
        /// 200 map; for example i = 4 gives (148, 12). The tour order lists the indices backwards,
        /// so for 4 cities it is 3, 2, 1, 0.
        /// </summary>
        private static TspDocument MakeDocument(int cityCount)
        {
            TspDocument document = new TspDocument();
            document.MapSize = new Size2D(300, 200);
            List<Point2D> cities = new List<Point2D>();
            int[] order = new int[cityCount];
            for (int i = 0; i < cityCount; i++)
            {
                cities.Add(new Point2D((i * 37) % 300, (i * 53) % 200));
                order[i] = cityCount - 1 - i;
            }
            foreach (Point2D city in cities)
                document.Cities.Add(new DocumentCity2D(city));
            // The second argument marks the tour as optimal, which the loaded tour's IsOptimal
            // must keep.
            document.Tours.Add(new DocumentTour2D("Optimal Tour", true, new Tour2D(cities, order)));
            return document;
        }

        /// <summary>
        /// Sets values that differ from the defaults (a hidden tour, hidden shapes, a colour with
        /// alpha 100, a fractional coordinate, a hidden group nested in another), so any of them
        /// lost on the way through the file fails an assertion.
        /// </summary>
        [Test]
        public void TspxKeepsTheWholeDocument()
        {
            TspDocument document = MakeDocument(5);
            document.Tours[0].Visible = false;
            document.ShapesVisible = false;
            document.Rectangles.Add(new DocumentRectangle(1, 5, 2, 6) { BackgroundColor = new Color(0, 255, 0, 100) });
            document.LineSegments.Add(new DocumentLineSegment(new Point2D(1.5, 2), new Point2D(3, 4)));
            DocumentGroup outer = new DocumentGroup("Outer");
            DocumentGroup inner = new DocumentGroup("Inner") { Visible = false };
            inner.Children.Add(new DocumentCity2D(7, 8));
            outer.Children.Add(inner);
            document.Groups.Add(outer);
            string path = Path.Combine(m_folder, "all.tspx");
            document.Save(path, TspDocumentParts.All);

            TspDocument loaded = new TspDocument();
            // The handlers are attached before Load, so only the events that Load itself raises
            // are counted.
            int reloads = 0, resizes = 0;
            loaded.Reloaded += delegate { reloads++; };
            loaded.Resized += delegate { resizes++; };
            loaded.Load(path);

            Assert.AreEqual(new Size2D(300, 200), loaded.MapSize);
            Assert.IsTrue(document.GetMap() == loaded.GetMap());
            Assert.AreEqual("Optimal Tour", loaded.Tours[0].Name);
            Assert.IsTrue(loaded.Tours[0].IsOptimal);
            Assert.IsFalse(loaded.Tours[0].Visible);
            // Compares lengths within 1e-9 because they are sums of doubles.
            Assert.AreEqual(document.Tours[0].Length, loaded.Tours[0].Length, 1e-9);
            Assert.IsFalse(loaded.ShapesVisible);
            Assert.AreEqual(100, loaded.Rectangles[0].BackgroundColor.Alpha);
            Assert.AreEqual(1.5, loaded.LineSegments[0].Start.X);
            DocumentGroup loadedInner = (DocumentGroup)loaded.Groups[0].Children[0];
            Assert.IsFalse(loadedInner.Visible);
            Assert.AreEqual(8, ((DocumentCity2D)loadedInner.Children[0]).Y);
            // A loaded document starts clean: not modified, with no step to undo, and it has
            // raised exactly one Reloaded and one Resized.
            Assert.IsFalse(loaded.Modified);
            Assert.AreEqual(0, loaded.Updates.PastCount);
            Assert.AreEqual(new[] { 1, 1 }, new[] { reloads, resizes });
        }

        /// <summary>
        /// Saves to the same path three times and reloads into the same document, so each Load must
        /// replace what the previous one brought in.
        /// </summary>
        [Test]
        public void SaveWritesOnlyThePartsAskedFor()
        {
            TspDocument document = MakeDocument(4);
            string path = Path.Combine(m_folder, "parts.tspx");
            TspDocument loaded = new TspDocument();

            document.Save(path, TspDocumentParts.Cities);
            loaded.Load(path);
            Assert.AreEqual(new[] { 4, 0 }, new[] { loaded.Cities.Count, loaded.Tours.Count });

            document.Save(path, TspDocumentParts.Tours);
            loaded.Load(path);
            Assert.AreEqual(new[] { 0, 1 }, new[] { loaded.Cities.Count, loaded.Tours.Count });

            // The literal 0 converts implicitly to the TspDocumentParts enum and asks for no
            // parts; the map size is still read back.
            document.Save(path, 0);
            loaded.Load(path);
            Assert.AreEqual(new[] { 0, 0 }, new[] { loaded.Cities.Count, loaded.Tours.Count });
            Assert.AreEqual(new Size2D(300, 200), loaded.MapSize);
        }

        /// <summary>
        /// Saving All to a .MapXml file keeps the map and its size but no tour. The .TourXml file
        /// is written by hand.
        /// </summary>
        [Test]
        public void MapXmlKeepsSizeAndCitiesAndTourXmlLoadsATourThroughItsCities()
        {
            TspDocument document = MakeDocument(4);
            string mapPath = Path.Combine(m_folder, "map.MapXml");
            document.Save(mapPath, TspDocumentParts.All);
            TspDocument loaded = new TspDocument();
            loaded.Load(mapPath);
            Assert.IsTrue(document.GetMap() == loaded.GetMap());
            Assert.AreEqual(0, loaded.Tours.Count);

            string tourPath = Path.Combine(m_folder, "square.TourXml");
            // The four cities are visited in file order and the tour then returns to the start: 3
            // + 4 + 3 + 4 = 14.
            File.WriteAllText(tourPath, "<Tour Width=\"10\" Height=\"10\"><City X=\"0\" Y=\"0\" /><City X=\"0\" Y=\"3\" />" +
                "<City X=\"4\" Y=\"3\" /><City X=\"4\" Y=\"0\" /></Tour>");
            loaded.Load(tourPath);
            Assert.AreEqual(4, loaded.Cities.Count);
            Assert.AreEqual(14, loaded.Tours[0].Length, 1e-9);
        }

        [Test]
        public void TourAndLengthPutsA50CityTourAPointALineFromLine7()
        {
            TspDocument document = MakeDocument(50);
            string path = Path.Combine(m_folder, "collected.tspx");
            document.Save(path, TspDocumentParts.TourAndLength);

            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < 50; i++)
            {
                // Splitting on runs of non-digits leaves the digit runs, plus empty strings at the
                // ends, which are dropped next. A point line must therefore hold exactly two
                // numbers, X then Y. The coordinates here are integers, so their ToString is
                // digits only.
                string[] runs = Regex.Split(lines[6 + i], @"\D+");
                List<string> numbers = new List<string>();
                foreach (string run in runs)
                    if (run != "")
                        numbers.Add(run);
                Assert.AreEqual(new[] { document.Tours[0].Points[i].X.ToString(), document.Tours[0].Points[i].Y.ToString() }, numbers.ToArray());
            }
            // The line after the fiftieth point holds no digit, so an extra point or a stray
            // number there fails.
            Assert.IsFalse(Regex.IsMatch(lines[56], @"\d"));
        }

        /// <summary>
        /// The x coordinates span 1000..3000 (2000) and the y coordinates 2000..2500 (500). With a
        /// 201 x 201 map the expected points are each offset minus its minimum, times 0.1 on both
        /// axes: (3000 - 1000) * 0.1 = 200 and (2500 - 2000) * 0.1 = 50.
        /// </summary>
        [Test]
        public void TsplibProblemIsScaledIntoTheMapAndItsTourIsReadZeroBased()
        {
            string problem = Path.Combine(m_folder, "three.tsp");
            File.WriteAllText(problem, "NAME : three\nTYPE : TSP\nDIMENSION : 3\nEDGE_WEIGHT_TYPE : EUC_2D\n" +
                "NODE_COORD_SECTION\n1 1000 2000\n2 3000 2000\n3 1000 2500\nEOF\n");
            string tour = Path.Combine(m_folder, "three.tour");
            File.WriteAllText(tour, "NAME : three.tour\nTYPE : TOUR\nDIMENSION : 3\nTOUR_SECTION\n1\n3\n2\n-1\nEOF\n");

            Map2D map = StorageFileManager.LoadTsplibProblem(problem, new Size2D(201, 201));
            Assert.AreEqual(new[] { new Point2D(0, 0), new Point2D(200, 0), new Point2D(0, 50) }, map.Cities.ToArray());
            // TSPLIB tour entries are one-based and end with -1, so 1, 3, 2 becomes 0, 2, 1.
            Assert.AreEqual(new[] { 0, 2, 1 }, StorageFileManager.LoadTsplibTour(tour).Indices);
        }
    }
}
