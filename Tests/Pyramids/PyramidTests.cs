/*
 * Checks the pyramid library directly, without the program: every solver's tour is a permutation
 * of the cities, tours of uniform maps stay within Factor of the automatic solver's length, each
 * camera's photos have the right cell values, and the clusterer splits two blobs. UniformCities
 * gives seeded maps, and AssertVisitsEachCityOnce compares sorted copies of the cities and the
 * tour. The TearDown clears what the camera solver leaves in the shared
 * IntermediateResults.Current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;
using TspLibrary;
using TspLibrary.Performance;
using TspLibrary.Pyramids;

namespace Tests.Pyramids
{
    /// <summary>
    /// The rules of the cameras, the image clusterer and the two pyramid solvers.
    /// </summary>
    [TestFixture]
    public class PyramidTests
    {
        /// <summary>How much longer than the optimal tour a pyramid tour of 50 uniform cities may be.</summary>
        private const double Factor = 1.4;

        /// <summary>Takes away the groups the camera solver gathered, which no command moves here.</summary>
        [TearDown]
        public void DropGatheredGroups()
        {
            // IntermediateResults.Current is shared by every test, so its groups are moved into a
            // document that is thrown away.
            IntermediateResults.Current.MoveGroupsToDocument(new TspDocument());
        }

        /// <summary>
        /// The same seed always gives the same map, with whole coordinates from 0 to 511.
        /// </summary>
        private static List<Point2D> UniformCities(int seed, int count)
        {
            Random random = new Random(seed);
            List<Point2D> cities = new List<Point2D>();
            for (int i = 0; i < count; i++)
                cities.Add(new Point2D(random.Next(512), random.Next(512)));
            return cities;
        }

        /// <summary>
        /// Sorting both lists by X and then Y makes the check ignore order while keeping
        /// duplicates, so a missed city or one visited twice fails.
        /// </summary>
        private static void AssertVisitsEachCityOnce(IList<Point2D> cities, Tour2D tour)
        {
            List<Point2D> expected = new List<Point2D>(cities), visited = new List<Point2D>(tour.Cities);
            expected.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            visited.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            CollectionAssert.AreEqual(expected, visited);
        }

        [Test]
        public void EveryPyramidTourVisitsEachCityOnce()
        {
            List<List<Point2D>> maps = new List<List<Point2D>>();
            maps.Add(new List<Point2D> { new Point2D(5, 5) });
            // Two equal points must both be visited.
            maps.Add(new List<Point2D> { new Point2D(5, 5), new Point2D(5, 5), new Point2D(9, 1) });
            List<Point2D> twoGroups = UniformCities(1, 30);
            // The second group is the same 30 cities shrunk by 50 and moved 2000 along X, so (300,
            // 400) becomes (2006, 8), far from the first group.
            twoGroups.AddRange(UniformCities(1, 30).ConvertAll(c => new Point2D(c.X / 50 + 2000, c.Y / 50)));
            maps.Add(twoGroups);
            foreach (List<Point2D> cities in maps)
            {
                AssertVisitsEachCityOnce(cities, new KMeansPyramidTspSolver().Solve(cities));
                AssertVisitsEachCityOnce(cities, new CameraPyramidTspSolver().Solve(cities));
            }
        }

        [Test]
        public void PyramidToursOfUniformMapsAreWithinTheFactorOfOptimal()
        {
            for (int seed = 0; seed < 5; seed++)
            {
                List<Point2D> cities = UniformCities(seed, 50);
                // The automatic solver's length serves as the optimum.
                double optimal = new AutomaticTspSolver().Solve(cities).Length;
                KMeansPyramidTspSolver kMeans = new KMeansPyramidTspSolver();
                CameraPyramidTspSolver camera = new CameraPyramidTspSolver();
                // With intermediate tours turned off, the camera solver's IntermediateTours stays
                // null, while k-means keeps its tours by default.
                camera.KeepIntermediateTours = false;
                Tour2D kMeansTour = kMeans.Solve(cities), cameraTour = camera.Solve(cities);
                AssertVisitsEachCityOnce(cities, kMeansTour);
                AssertVisitsEachCityOnce(cities, cameraTour);
                // An optimum of 4000 allows a tour of at most 5600.
                Assert.LessOrEqual(kMeansTour.Length, Factor * optimal, "k-means, seed " + seed);
                Assert.LessOrEqual(cameraTour.Length, Factor * optimal, "camera, seed " + seed);
                Assert.Greater(kMeans.IntermediateTours.Count, 0);
                Assert.IsNull(camera.IntermediateTours);
            }
        }

        [Test]
        public void PointsCameraCountsTheCitiesInEachPixel()
        {
            List<Point2D> cities = new List<Point2D> {
                new Point2D(0, 0), new Point2D(9.9, 0), new Point2D(10, 19), new Point2D(20, 20), new Point2D(21, 5) };
            // Each axis from 0 to 20 becomes 2 cells of 10. (0, 0) and (9.9, 0) fall in [0, 0],
            // while (10, 19) and (20, 20) fall in [1, 1], so the upper bound is included. (21, 5)
            // lies outside and counts nowhere.
            double[,] photo = new PointsCamera(cities).TakePhoto(0, 20, 2, 0, 20, 2);
            Assert.AreEqual(new double[,] { { 2, 0 }, { 0, 2 } }, photo);
        }

        [Test]
        public void ImageCameraGivesTheDarknessOverEachPixel()
        {
            using (Bitmap image = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(System.Drawing.Color.White);
                image.SetPixel(1, 2, System.Drawing.Color.Black);
                image.SetPixel(3, 3, System.Drawing.Color.Black);
                // A fully transparent black pixel counts as no darkness, which fine[3, 0] checks.
                image.SetPixel(3, 0, System.Drawing.Color.FromArgb(0, 0, 0, 0));
                ImageCamera camera = new ImageCamera(image);

                // There is one cell per image pixel, indexed [x, y], so SetPixel(1, 2) shows at
                // fine[1, 2].
                double[,] fine = camera.TakePhoto(0, 4, 4, 0, 4, 4);
                Assert.AreEqual(1, fine[1, 2]);
                Assert.AreEqual(0, fine[3, 0]);
                Assert.AreEqual(0, fine[2, 2]);
                // A quarter of the pixel over a black one; beyond the image is white.
                Assert.AreEqual(0.25, camera.TakePhoto(0, 4, 2, 0, 4, 2)[0, 1], 1e-9);
                // The cell spans x 3 to 5 and y 3 to 4, an area of 2. Black pixel (3, 3) covers 1
                // of it and the white beyond the image covers the rest, giving 0.5.
                Assert.AreEqual(0.5, camera.TakePhoto(3, 5, 1, 3, 4, 1)[0, 0], 1e-9);
            }
        }

        [Test]
        public void ImageClustererSeparatesTwoDistantBlobs()
        {
            // Every pixel is in the mask. Blob one is 4 by 4 pixels at intensity 1 from (2, 2);
            // blob two is 4 by 4 at intensity 0.5 from (30, 33).
            double[,] image = new double[40, 40];
            bool[,] mask = new bool[40, 40];
            for (int x = 0; x < 40; x++)
                for (int y = 0; y < 40; y++)
                    mask[x, y] = true;
            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 4; y++)
                {
                    image[2 + x, 2 + y] = 1;
                    image[30 + x, 33 + y] = 0.5;
                }
            }

            ApproximateKMeansImageClusterer clusterer = new ApproximateKMeansImageClusterer();
            // The clusterer chooses the cluster count itself, and both the result and the
            // clusterer must report 2.
            ImageClustering clustering = clusterer.SolveAndDetermineClusterCount(image, mask, 1, 1, 5);
            Assert.AreEqual(2, clustering.ClusterCount);
            Assert.AreEqual(2, clusterer.ClusterCount);
            int first = clustering.PixelClusters[2, 2], second = clustering.PixelClusters[30, 33];
            Assert.AreNotEqual(first, second);
            for (int x = 0; x < 40; x++)
                for (int y = 0; y < 40; y++)
                    Assert.AreEqual(image[x, y] == 0 ? -1 : x < 20 ? first : second, clustering.PixelClusters[x, y]);
            // Each blob has one intensity, so its centroid is its centre: x from 2 to 5 averages
            // 3.5, and x from 30 to 33 and y from 33 to 36 give (31.5, 34.5).
            Assert.AreEqual(new Point2D(3.5, 3.5), clustering.Centroids[first]);
            Assert.AreEqual(new Point2D(31.5, 34.5), clustering.Centroids[second]);
        }
    }
}
