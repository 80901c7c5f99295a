using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Finds a shortest tour exactly by the Held-Karp dynamic program, in time n^2 2^n: for at most
    /// MaxCityCount cities.
    /// </summary>
    public class DynamicProgrammingTspSolver : IEucledian2DTspSolver
    {
        /// <summary>The most cities Solve accepts (the table grows as 2^n).</summary>
        public const int MaxCityCount = 16;

        public Tour2D Solve(IList<Point2D> cities)
        {
            int n = cities.Count;
            if (n > MaxCityCount)
                throw new TspSolverException(string.Format(
                    "Dynamic programming solves at most {0} cities, not {1}.", MaxCityCount, n));
            int[] tour = new int[n];
            for (int i = 0; i < n; i++)
                tour[i] = i;
            if (n > 3)
                FillShortestTour(cities, tour);
            return new Tour2D(new List<Point2D>(cities), tour);
        }

        /// <summary>
        /// City 0 starts every path; bit i of a set stands for city i + 1. length[set * m + j] is
        /// the shortest path from city 0 through the set's cities ending at city j + 1.
        /// </summary>
        private static void FillShortestTour(IList<Point2D> cities, int[] tour)
        {
            int m = cities.Count - 1, full = (1 << m) - 1;
            double[] length = new double[(full + 1) * m];
            int[] previous = new int[(full + 1) * m];
            for (int i = 0; i < length.Length; i++)
                length[i] = double.PositiveInfinity;
            for (int j = 0; j < m; j++)
                length[(1 << j) * m + j] = cities[0].DistanceTo(cities[j + 1]);

            for (int set = 1; set <= full; set++)
                for (int j = 0; j < m; j++)
                {
                    double l = length[set * m + j];
                    if (double.IsPositiveInfinity(l))
                        continue;
                    for (int k = 0; k < m; k++)
                    {
                        int next = set | (1 << k);
                        if (next == set)
                            continue;
                        double candidate = l + cities[j + 1].DistanceTo(cities[k + 1]);
                        if (candidate < length[next * m + k])
                        {
                            length[next * m + k] = candidate;
                            previous[next * m + k] = j;
                        }
                    }
                }

            int last = 0;
            double best = double.PositiveInfinity;
            for (int j = 0; j < m; j++)
            {
                double l = length[full * m + j] + cities[j + 1].DistanceTo(cities[0]);
                if (l < best)
                {
                    best = l;
                    last = j;
                }
            }
            for (int position = m, s = full; position > 0; position--)
            {
                tour[position] = last + 1;
                int before = previous[s * m + last];
                s &= ~(1 << last);
                last = before;
            }
            tour[0] = 0;
        }
    }
}
