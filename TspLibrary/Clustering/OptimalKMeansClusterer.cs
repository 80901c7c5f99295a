using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// K-means with the least within-cluster sum of squares, proven: a repetitive branch and bound
    /// (after Brusco, 2006). The cities are put in order; the last 2, 3, ... n of them are
    /// clustered optimally in turn, each search assigning cities one by one and bounding a partial
    /// assignment by its sum of squares plus the optimum already found for the cities still
    /// unassigned. It starts from the approximate clusterer's result, so it is never worse.
    /// Exponential in the worst case: 50 uniform random cities take under a second up to k = 5
    /// and seconds for k = 6, more for larger k.
    /// </summary>
    public class OptimalKMeansClusterer
    {
        private int m_n, m_clusterCount;
        private double[] m_x, m_y;
        private double[] m_tail;
        private int[] m_labels, m_best, m_size;
        private double[] m_sumX, m_sumY;
        private double m_bestSum, m_tolerance;

        /// <summary>
        /// The optimal clusters of the cities for the k from min to max that the silhouette
        /// prefers (see ClusterCount.Choose). Throws ArgumentException unless
        /// 1 &lt;= min &lt;= max and min is at most the number of cities.
        /// </summary>
        public Cluster2D[] SolveAndDetermineClusterCount(IList<Point2D> cities, int min, int max)
        {
            return ClusterCount.Choose(cities, min, max, k => Cluster(cities, k));
        }

        private int[] Cluster(IList<Point2D> cities, int k)
        {
            int[] start = new ApproxamateKMeansClusterer().Cluster(cities, k);
            int n = m_n = cities.Count;
            if (k == 1 || k == n)
                return start;
            // Cities in farthest-first order: the one farthest from the mean, then each time the one
            // farthest from all taken before. Spread out early cities make a bad partial
            // assignment costly early, which prunes far more than other orders tried.
            Point2D mean = new Cluster2D(new List<Point2D>(cities)).Centroid;
            int[] order = new int[n];
            bool[] taken = new bool[n];
            double[] gap = new double[n];
            int next = 0;
            for (int i = 1; i < n; i++)
                if (cities[i].DistanceTo(mean) > cities[next].DistanceTo(mean))
                    next = i;
            for (int t = 0; t < n; t++)
            {
                order[t] = next;
                taken[next] = true;
                int following = -1;
                for (int i = 0; i < n; i++)
                {
                    double d = cities[i].DistanceTo(cities[order[t]]);
                    gap[i] = t == 0 ? d : Math.Min(gap[i], d);
                    if (!taken[i] && (following < 0 || gap[i] > gap[following]))
                        following = i;
                }
                next = following;
            }
            m_x = new double[n];
            m_y = new double[n];
            for (int i = 0; i < n; i++)
            {
                m_x[i] = cities[order[i]].X;
                m_y[i] = cities[order[i]].Y;
            }
            m_labels = new int[n];
            m_size = new int[k];
            m_sumX = new double[k];
            m_sumY = new double[k];
            m_tail = new double[n + 1];
            m_best = new int[n];

            for (int p = n - 2; p >= 0; p--)
            {
                m_clusterCount = Math.Min(k, n - p);
                StartFromSuffix(p);
                if (p == 0)
                {
                    int[] approximate = new int[n];
                    for (int i = 0; i < n; i++)
                        approximate[i] = start[order[i]];
                    double sum = ClusterCount.SumOfSquares(cities, start, k);
                    if (sum < m_bestSum)
                    {
                        m_best = approximate;
                        m_bestSum = sum;
                    }
                }
                m_tolerance = 1e-9 * m_bestSum;
                Branch(p, p, 0, 0);
                m_tail[p] = m_bestSum;
            }
            int[] result = new int[n];
            for (int i = 0; i < n; i++)
                result[order[i]] = m_best[i];
            return result;
        }

        /// <summary>
        /// The first upper bound for cities p..n-1: the optimum for p+1..n-1 with city p added
        /// where it costs least, or alone if there is a cluster more to fill.
        /// </summary>
        private void StartFromSuffix(int p)
        {
            int k = m_clusterCount;
            for (int i = p + 1; i < m_n; i++)
                Add(i, m_best[i]);
            int target = k - 1;
            if (m_size[k - 1] > 0)
                for (int c = 0; c < k; c++)
                    if (Cost(p, c) < Cost(p, target))
                        target = c;
            m_bestSum = m_tail[p + 1] + Cost(p, target);
            m_best[p] = target;
            Array.Clear(m_size, 0, k);
            Array.Clear(m_sumX, 0, k);
            Array.Clear(m_sumY, 0, k);
        }

        /// <summary>
        /// Assigns city q and the rest in every way that may beat the best so far, with the
        /// search's first city in cluster 0 and a new cluster always the next unused one.
        /// </summary>
        private void Branch(int p, int q, int used, double sum)
        {
            if (q == m_n)
            {
                m_bestSum = sum;
                Array.Copy(m_labels, p, m_best, p, m_n - p);
                return;
            }
            double bound = m_tail[q + 1];
            // Joining a used cluster leaves enough cities for the clusters still empty.
            if (m_clusterCount - used <= m_n - q - 1)
                for (int c = 0; c < used; c++)
                {
                    double cost = Cost(q, c);
                    if (sum + cost + bound < m_bestSum - m_tolerance)
                    {
                        Add(q, c);
                        Branch(p, q + 1, used, sum + cost);
                        Remove(q, c);
                    }
                }
            if (used < m_clusterCount && sum + bound < m_bestSum - m_tolerance)
            {
                Add(q, used);
                Branch(p, q + 1, used + 1, sum);
                Remove(q, used);
            }
        }

        /// <summary>How much adding city i to cluster c raises the sum of squares.</summary>
        private double Cost(int i, int c)
        {
            int size = m_size[c];
            if (size == 0)
                return 0;
            double dx = m_x[i] - m_sumX[c] / size, dy = m_y[i] - m_sumY[c] / size;
            return size * (dx * dx + dy * dy) / (size + 1);
        }

        private void Add(int i, int c)
        {
            m_labels[i] = c;
            m_size[c]++;
            m_sumX[c] += m_x[i];
            m_sumY[c] += m_y[i];
        }

        private void Remove(int i, int c)
        {
            m_size[c]--;
            m_sumX[c] -= m_x[i];
            m_sumY[c] -= m_y[i];
        }
    }
}
