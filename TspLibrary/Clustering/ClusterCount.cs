using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// What both k-means clusterers share: clustering for each k in a range and choosing k by the
    /// mean silhouette, and the sum of squares they minimise. A clustering is a label 0..k-1 for
    /// each city, every label used.
    /// </summary>
    internal static class ClusterCount
    {
        /// <summary>
        /// Clusters the cities into k groups for each k from min to max (max is lowered to the
        /// number of cities) and returns the clusters of the k with the highest mean silhouette,
        /// the smallest such k on ties. The silhouette of one cluster is undefined; it scores 0,
        /// so one cluster wins only alone or when no split has a positive silhouette.
        /// </summary>
        public static Cluster2D[] Choose(IList<Point2D> cities, int min, int max, Func<int, int[]> cluster)
        {
            if (min < 1 || max < min || min > cities.Count)
                throw new ArgumentException(string.Format(
                    "Cannot cluster {0} cities into {1} to {2} clusters.", cities.Count, min, max));
            max = Math.Min(max, cities.Count);
            int[] best = null;
            int bestK = 0;
            double bestScore = double.NegativeInfinity;
            for (int k = min; k <= max; k++)
            {
                int[] labels = cluster(k);
                double score = min == max ? 0 : Silhouette(cities, labels, k);
                if (score > bestScore + 1e-12)
                {
                    best = labels;
                    bestK = k;
                    bestScore = score;
                }
            }
            List<Point2D>[] groups = new List<Point2D>[bestK];
            for (int c = 0; c < bestK; c++)
                groups[c] = new List<Point2D>();
            for (int i = 0; i < cities.Count; i++)
                groups[best[i]].Add(cities[i]);
            return Array.ConvertAll(groups, g => new Cluster2D(g));
        }

        /// <summary>
        /// The mean over the cities of (b - a) / max(a, b), where a is the mean distance to the
        /// others of its cluster and b the least mean distance to another cluster's cities; a city
        /// alone in its cluster scores 0 (Rousseeuw).
        /// </summary>
        public static double Silhouette(IList<Point2D> cities, int[] labels, int k)
        {
            if (k < 2)
                return 0;
            int n = cities.Count;
            int[] size = new int[k];
            foreach (int label in labels)
                size[label]++;
            double total = 0;
            double[] sum = new double[k];
            for (int i = 0; i < n; i++)
            {
                Array.Clear(sum, 0, k);
                for (int j = 0; j < n; j++)
                    sum[labels[j]] += cities[i].DistanceTo(cities[j]);
                int own = labels[i];
                if (size[own] == 1)
                    continue;
                double a = sum[own] / (size[own] - 1), b = double.PositiveInfinity;
                for (int c = 0; c < k; c++)
                    if (c != own)
                        b = Math.Min(b, sum[c] / size[c]);
                if (Math.Max(a, b) > 0)
                    total += (b - a) / Math.Max(a, b);
            }
            return total / n;
        }

        /// <summary>The sum over the cities of the squared distance to their cluster's mean.</summary>
        public static double SumOfSquares(IList<Point2D> cities, int[] labels, int k)
        {
            double[] x = new double[k], y = new double[k];
            int[] size = new int[k];
            for (int i = 0; i < cities.Count; i++)
            {
                x[labels[i]] += cities[i].X;
                y[labels[i]] += cities[i].Y;
                size[labels[i]]++;
            }
            double total = 0;
            for (int i = 0; i < cities.Count; i++)
            {
                int c = labels[i];
                double dx = cities[i].X - x[c] / size[c], dy = cities[i].Y - y[c] / size[c];
                total += dx * dx + dy * dy;
            }
            return total;
        }
    }
}
