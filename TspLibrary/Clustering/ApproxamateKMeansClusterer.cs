using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// K-means by Lloyd's algorithm from k-means++ seeds, keeping the best of RestartCount runs.
    /// The random numbers start from a fixed seed, so the same cities give the same clusters.
    /// </summary>
    public class ApproxamateKMeansClusterer
    {
        private const int RestartCount = 20;
        private const int MaxIterationCount = 100;

        /// <summary>
        /// The clusters of the cities for the k from min to max that the silhouette prefers (see
        /// ClusterCount.Choose). Throws ArgumentException unless 1 &lt;= min &lt;= max and min is
        /// at most the number of cities.
        /// </summary>
        public Cluster2D[] SolveAndDetermineClusterCount(IList<Point2D> cities, int min, int max)
        {
            return ClusterCount.Choose(cities, min, max, k => Cluster(cities, k));
        }

        /// <summary>The labels of the best clustering into k found, k at most the number of cities.</summary>
        internal int[] Cluster(IList<Point2D> cities, int k)
        {
            Random random = new Random(k);
            int[] best = null;
            double bestSum = double.PositiveInfinity;
            for (int run = 0; run < RestartCount; run++)
            {
                int[] labels = Lloyd(cities, Seed(cities, k, random), k);
                double sum = ClusterCount.SumOfSquares(cities, labels, k);
                if (sum < bestSum)
                {
                    best = labels;
                    bestSum = sum;
                }
            }
            return best;
        }

        /// <summary>
        /// k-means++: the first centre is a random city, each next one a city drawn with
        /// probability proportional to its squared distance to the nearest centre so far.
        /// </summary>
        private static Point2D[] Seed(IList<Point2D> cities, int k, Random random)
        {
            int n = cities.Count;
            Point2D[] centres = new Point2D[k];
            double[] nearest = new double[n];
            centres[0] = cities[random.Next(n)];
            for (int c = 1; c < k; c++)
            {
                double total = 0;
                for (int i = 0; i < n; i++)
                {
                    double d = cities[i].DistanceTo(centres[c - 1]);
                    nearest[i] = c == 1 ? d * d : Math.Min(nearest[i], d * d);
                    total += nearest[i];
                }
                int chosen = random.Next(n);
                double r = random.NextDouble() * total;
                for (int i = 0; i < n && total > 0; i++)
                {
                    r -= nearest[i];
                    if (r <= 0 || i == n - 1)
                    {
                        chosen = i;
                        break;
                    }
                }
                centres[c] = cities[chosen];
            }
            return centres;
        }

        /// <summary>
        /// Assigns each city to its nearest centre and moves each centre to its cities' mean until
        /// nothing changes. An empty cluster takes the city farthest from its own centre among
        /// clusters of two or more, so all k labels are used.
        /// </summary>
        private static int[] Lloyd(IList<Point2D> cities, Point2D[] centres, int k)
        {
            int n = cities.Count;
            int[] labels = new int[n];
            for (int iteration = 0; iteration < MaxIterationCount; iteration++)
            {
                bool changed = false;
                for (int i = 0; i < n; i++)
                {
                    int best = 0;
                    for (int c = 1; c < k; c++)
                        if (cities[i].DistanceTo(centres[c]) < cities[i].DistanceTo(centres[best]))
                            best = c;
                    changed |= iteration == 0 || labels[i] != best;
                    labels[i] = best;
                }
                if (!changed)
                    break;
                FillEmptyClusters(cities, labels, centres, k);
            }
            return labels;
        }

        private static void FillEmptyClusters(IList<Point2D> cities, int[] labels, Point2D[] centres, int k)
        {
            int n = cities.Count;
            while (true)
            {
                int[] size = new int[k];
                double[] x = new double[k], y = new double[k];
                for (int i = 0; i < n; i++)
                {
                    size[labels[i]]++;
                    x[labels[i]] += cities[i].X;
                    y[labels[i]] += cities[i].Y;
                }
                for (int c = 0; c < k; c++)
                    if (size[c] > 0)
                        centres[c] = new Point2D(x[c] / size[c], y[c] / size[c]);
                int empty = Array.IndexOf(size, 0);
                if (empty < 0)
                    return;
                int farthest = -1;
                for (int i = 0; i < n; i++)
                    if (size[labels[i]] > 1 && (farthest < 0
                        || cities[i].DistanceTo(centres[labels[i]]) > cities[farthest].DistanceTo(centres[labels[farthest]])))
                        farthest = i;
                labels[farthest] = empty;
            }
        }
    }
}
