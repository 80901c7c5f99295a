/*
 * Checks the geometry rules: Map2D compares cities as a multiset, Tour2D's length includes the
 * closing edge and GetError gives the fraction above optimal, and Path2D.ToTour drops a closing
 * repeat of the first city.
 */
using System.Collections.Generic;
using NUnit.Framework;
using TspLibrary;

namespace Tests.Library
{
    /// <summary>
    /// The geometry rules that tours and the items sidebar rest on.
    /// </summary>
    [TestFixture]
    public class GeometryTests
    {
        [Test]
        public void MapsWithTheSameCitiesInAnyOrderAreEqual()
        {
            Map2D map = new Map2D(new List<Point2D> { new Point2D(1, 2), new Point2D(3, 4), new Point2D(1, 2) });
            Assert.IsFalse(map != new Map2D(new List<Point2D> { new Point2D(3, 4), new Point2D(1, 2), new Point2D(1, 2) }));
            // Same cities in a different order compare equal. Here (3,4) appears twice instead of
            // (1,2), so the maps differ.
            Assert.IsTrue(map != new Map2D(new List<Point2D> { new Point2D(3, 4), new Point2D(3, 4), new Point2D(1, 2) }));
        }

        [Test]
        public void TourLengthIsClosedAndErrorIsTheFractionOverOptimal()
        {
            List<Point2D> square = new List<Point2D> { new Point2D(0, 0), new Point2D(0, 3), new Point2D(4, 3), new Point2D(4, 0) };
            Tour2D tour = new Tour2D(square, new[] { 0, 2, 1, 3 });
            // (0,0)→(4,3)→(0,3)→(4,0)→(0,0) gives 5 + 4 + 5 + 4 = 18.
            Assert.AreEqual(18, tour.Length, 1e-9);
            // (18 − 14.4) / 14.4 = 0.25.
            Assert.AreEqual(0.25, tour.GetError(14.4), 1e-9);
        }

        [Test]
        public void APathClosedOnItsFirstCityGivesATourThatDoesNotRepeatIt()
        {
            Path2D path = new Path2D();
            path.Cities.AddRange(new[] { new Point2D(0, 0), new Point2D(0, 3), new Point2D(4, 0), new Point2D(0, 0) });
            Tour2D tour = path.ToTour();
            // Four entries with the last equal to the first leave three cities, with a tour length
            // of 3 + 5 + 4 = 12.
            Assert.AreEqual(3, tour.Cities.Count);
            Assert.AreEqual(12, tour.Length, 1e-9);
        }
    }
}
