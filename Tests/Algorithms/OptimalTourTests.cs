/*
 * Tests the optimal tour solvers in three ways. On maps of 1 to 9 cities, their lengths are
 * compared with an exhaustive search through every order. On 50 cities, the automatic solver's
 * tour must allow no shortening 2-opt move. Above MaxCityCount, the solver must refuse with a
 * TspSolverException. VisitsEachOnce checks that each returned tour uses exactly the given cities.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TspLibrary;

namespace Tests.Algorithms
{
    /// <summary>
    /// The optimal tour solvers against brute force, 2-opt and their limit.
    /// </summary>
    [TestFixture]
    public class OptimalTourTests
    {
        /// <summary>
        /// Coordinates are whole numbers from 0 to range − 1, so a small range makes cities
        /// coincide.
        /// </summary>
        private static List<Point2D> RandomCities(Random random, int count, int range)
        {
            List<Point2D> cities = new List<Point2D>();
            for (int i = 0; i < count; i++)
                cities.Add(new Point2D(random.Next(range), random.Next(range)));
            return cities;
        }

        /// <summary>The shortest closed tour by trying every order that starts at city 0.</summary>
        private static double BruteForce(List<Point2D> cities, List<int> path, bool[] used)
        {
            // City 0 is fixed as the start, so each cycle is tried once per direction. When the
            // path holds every city, only the closing edge back to city 0 remains.
            int last = path[path.Count - 1];
            if (path.Count == cities.Count)
                return cities[last].DistanceTo(cities[0]);
            double best = double.PositiveInfinity;
            for (int i = 1; i < cities.Count; i++)
                if (!used[i])
                {
                    used[i] = true;
                    path.Add(i);
                    // Each branch costs the edge to city i plus the best completion from there.
                    best = Math.Min(best, cities[last].DistanceTo(cities[i]) + BruteForce(cities, path, used));
                    // Undoing the step lets the shared path and used array serve the next branch.
                    path.RemoveAt(path.Count - 1);
                    used[i] = false;
                }
            return best;
        }

        /// <summary>Whether the tour visits exactly the given cities, duplicates counted.</summary>
        private static bool VisitsEachOnce(Tour2D tour, List<Point2D> cities)
        {
            // Duplicates are counted as in IsPartition: a coinciding city must be visited as often
            // as it appears.
            List<Point2D> left = new List<Point2D>(cities);
            foreach (Point2D city in tour.Cities)
                if (!left.Remove(city))
                    return false;
            return left.Count == 0;
        }

        [Test]
        public void OptimalTourEqualsBruteForceOnSmallRandomMaps()
        {
            Random random = new Random(1);
            for (int map = 0; map < 60; map++)
            {
                // Every third map crowds the cities onto a 4 x 4 grid, so many coincide or tie.
                List<Point2D> cities = RandomCities(random, 1 + map % 9, map % 3 == 0 ? 4 : 512);
                // Map sizes cycle through 1 to 9. With fewer than two cities there is no edge, so
                // the expected length is 0.
                double expected = cities.Count < 2 ? 0 : BruteForce(cities, new List<int> { 0 }, new bool[cities.Count]);
                foreach (IEucledian2DTspSolver solver in new IEucledian2DTspSolver[] {
                    new AutomaticTspSolver(), new DynamicProgrammingTspSolver(), new BranchAndBoundTspSolver() })
                {
                    Tour2D tour = solver.Solve(cities);
                    Assert.IsTrue(VisitsEachOnce(tour, cities), solver.GetType().Name);
                    // The tolerance covers the same optimum summed in a different order.
                    Assert.AreEqual(expected, tour.Length, 1e-6, solver.GetType().Name + " on map " + map);
                }
            }
        }

        [Test]
        public void NoTwoOptMoveShortensTheFiftyCityOptimalTour()
        {
            List<Point2D> cities = RandomCities(new Random(50), 50, 512);
            Tour2D tour = new AutomaticTspSolver().Solve(cities);
            Assert.IsTrue(VisitsEachOnce(tour, cities));
            List<Point2D> t = tour.Cities;
            // Move (i, j) swaps edges t[i]–t[i+1] and t[j]–t[j+1] for t[i]–t[j] and t[i+1]–t[j+1].
            // j starts at i + 2 to skip adjacent edges, and i = 0 with j = 49 is skipped because
            // those edges meet at t[0].
            for (int i = 0; i < 50; i++)
                for (int j = i + 2; j < 50 && (i > 0 || j < 49); j++)
                {
                    double change = t[i].DistanceTo(t[j]) + t[i + 1].DistanceTo(t[(j + 1) % 50])
                        - t[i].DistanceTo(t[i + 1]) - t[j].DistanceTo(t[(j + 1) % 50]);
                    // A negative change beyond rounding would mean the tour could be shortened, so
                    // it would not be optimal.
                    Assert.GreaterOrEqual(change, -1e-9, "2-opt move " + i + ", " + j);
                }
        }

        [Test]
        public void MoreCitiesThanTheLimitAreRefusedWithAMessage()
        {
            // One city over the limit is the smallest map that must be refused.
            List<Point2D> cities = RandomCities(new Random(2), AutomaticTspSolver.MaxCityCount + 1, 512);
            TspSolverException e = Assert.Throws<TspSolverException>(() => new AutomaticTspSolver().Solve(cities));
            // The message must name the limit.
            StringAssert.Contains(AutomaticTspSolver.MaxCityCount.ToString(), e.Message);
        }
    }
}
