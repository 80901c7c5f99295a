/*
 * Checks the exact and approximate clusterers on maps built from fixed random seeds. SumOfSquares
 * measures a clustering, and IsPartition checks that the clusters split the cities exactly with
 * correct centroids. One test fixes the count and requires the exact result to be no worse than
 * the approximate one. The other gives a range of counts and requires both clusterers to find the
 * number of separated groups.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TspLibrary;

namespace Tests.Algorithms
{
    /// <summary>
    /// The exact and approximate k-means clusterers and the cluster count they choose.
    /// </summary>
    [TestFixture]
    public class KMeansTests
    {
        /// <summary>The sum of squared distances of the points to their centroids.</summary>
        private static double SumOfSquares(Cluster2D[] clusters)
        {
            // Each point adds its squared distance to its own centroid. Points (0,0) and (2,0)
            // with centroid (1,0) give 1 + 1 = 2.
            double sum = 0;
            foreach (Cluster2D cluster in clusters)
                foreach (Point2D p in cluster.Points)
                    sum += Math.Pow(p.DistanceTo(cluster.Centroid), 2);
            return sum;
        }

        /// <summary>Whether every city is in exactly one cluster and every centroid is its cluster's mean.</summary>
        private static bool IsPartition(Cluster2D[] clusters, List<Point2D> cities)
        {
            // A copy of the cities is used up by Remove, which relies on Point2D equality. A city
            // that appears twice must therefore appear in the clusters twice.
            List<Point2D> left = new List<Point2D>(cities);
            foreach (Cluster2D cluster in clusters)
            {
                double x = 0, y = 0;
                foreach (Point2D p in cluster.Points)
                {
                    if (!left.Remove(p))
                        return false;
                    // Dividing each coordinate before adding builds the mean directly. For two
                    // points with x of 1 and 3 this gives 0.5 + 1.5 = 2.
                    x += p.X / cluster.Points.Count;
                    y += p.Y / cluster.Points.Count;
                }
                // An empty cluster, or a centroid more than 1e-9 from the mean of its points,
                // fails the check.
                if (cluster.Points.Count == 0 || cluster.Centroid.DistanceTo(new Point2D(x, y)) > 1e-9)
                    return false;
            }
            // Cities still left over were put in no cluster.
            return left.Count == 0;
        }

        [Test]
        public void ExactKMeansIsNeverWorseThanApproximate()
        {
            Random random = new Random(3);
            for (int map = 0; map < 8; map++)
            {
                List<Point2D> cities = new List<Point2D>();
                for (int i = 0; i < 25; i++)
                    cities.Add(new Point2D(random.Next(512), random.Next(512)));
                for (int k = 1; k <= 5; k++)
                {
                    // Passing k as both the minimum and the maximum fixes the cluster count.
                    Cluster2D[] exact = new OptimalKMeansClusterer().SolveAndDetermineClusterCount(cities, k, k);
                    Cluster2D[] approximate = new ApproxamateKMeansClusterer().SolveAndDetermineClusterCount(cities, k, k);
                    Assert.AreEqual(k, exact.Length);
                    Assert.IsTrue(IsPartition(exact, cities) && IsPartition(approximate, cities));
                    // The factor 1 + 1e-9 allows for rounding in the two sums when both clusterers
                    // reach the same optimum.
                    Assert.LessOrEqual(SumOfSquares(exact), SumOfSquares(approximate) * (1 + 1e-9), "map " + map + ", k = " + k);
                }
            }
        }

        [Test]
        public void TheCountCriterionPicksTheNumberOfSeparatedGroups()
        {
            Random random = new Random(4);
            for (int groups = 2; groups <= 6; groups++)
            {
                // Groups 30 wide, their centres 100 apart on two rows; sizes 3 to 10.
                List<Point2D> cities = new List<Point2D>();
                for (int g = 0; g < groups; g++)
                    for (int i = 3 + random.Next(8); i > 0; i--)
                        cities.Add(new Point2D(60 + 100 * (g % 4) + random.Next(31), 60 + 100 * (g / 4) + random.Next(31)));
                // The range 1 to 8 lets the count criterion choose among counts both below and
                // above the true number.
                Assert.AreEqual(groups, new ApproxamateKMeansClusterer().SolveAndDetermineClusterCount(cities, 1, 8).Length);
                Assert.AreEqual(groups, new OptimalKMeansClusterer().SolveAndDetermineClusterCount(cities, 1, 8).Length);
            }
        }
    }
}
