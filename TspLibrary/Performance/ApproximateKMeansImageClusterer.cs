using System;
using System.Collections.Generic;

namespace TspLibrary.Performance
{
    /// <summary>
    /// Clusters the lit pixels of an image with weighted k-means (Lloyd's algorithm from k-means++
    /// starts), so it finds good clusterings, not always the best.
    /// </summary>
    public class ApproximateKMeansImageClusterer
    {
        private int m_clusterCount;

        /// <summary>
        /// The number of clusters of the last clustering: SolveAndDetermineClusterCount sets it to
        /// the count it chose. 0 before any clustering.
        /// </summary>
        public int ClusterCount
        {
            get { return m_clusterCount; }
            set { m_clusterCount = value; }
        }

        /// <summary>
        /// Clusters the lit pixels (intensity above 0) inside the mask, each weighted by its
        /// intensity, into between min and max clusters; fewer when fewer pixels are lit, none when
        /// none is. The count is chosen as ApproxamateKMeansClusterer chooses it for cities: by the
        /// highest mean silhouette (of the lit pixels' positions).
        /// </summary>
        /// <param name="image">The intensities, indexed [x, y].</param>
        /// <param name="mask">The pixels that may be clustered, indexed as the image.</param>
        /// <param name="attempts">How many times k-means starts afresh for each count; the clustering
        /// with the least weighted sum of squared distances is kept.</param>
        public ImageClustering SolveAndDetermineClusterCount(double[,] image, bool[,] mask, int attempts, int min, int max)
        {
            List<Point2D> pixels = new List<Point2D>();
            List<double> weights = new List<double>();
            for (int x = 0; x < image.GetLength(0); x++)
            {
                for (int y = 0; y < image.GetLength(1); y++)
                {
                    if (mask[x, y] && image[x, y] > 0)
                    {
                        pixels.Add(new Point2D(x, y));
                        weights.Add(image[x, y]);
                    }
                }
            }

            int[,] pixelClusters = new int[image.GetLength(0), image.GetLength(1)];
            for (int x = 0; x < image.GetLength(0); x++)
                for (int y = 0; y < image.GetLength(1); y++)
                    pixelClusters[x, y] = -1;
            max = Math.Min(max, pixels.Count);
            min = Math.Max(1, Math.Min(min, max));
            Random random = new Random(1);
            int[] bestLabels = new int[0];
            List<Point2D> bestCentroids = new List<Point2D>();
            double bestScore = double.NegativeInfinity;
            for (int k = min; k <= max; k++)
            {
                int[] labels = null;
                Point2D[] centroids = null;
                double leastCost = double.MaxValue;
                for (int attempt = 0; attempt < Math.Max(1, attempts); attempt++)
                {
                    int[] assignment = new int[pixels.Count];
                    Point2D[] kCentroids = new Point2D[k];
                    double cost = RunKMeans(pixels, weights, random, assignment, kCentroids);
                    if (cost < leastCost)
                    {
                        leastCost = cost;
                        labels = assignment;
                        centroids = kCentroids;
                    }
                }

                // Clusters that lost all their pixels are left out and the others renumbered.
                int[] number = new int[k];
                List<Point2D> kept = new List<Point2D>();
                for (int i = 0; i < labels.Length; i++)
                {
                    if (number[labels[i]] == 0)
                    {
                        kept.Add(centroids[labels[i]]);
                        number[labels[i]] = kept.Count;
                    }
                    labels[i] = number[labels[i]] - 1;
                }
                // The count is chosen by the clusterer for cities' criterion, the mean silhouette
                // of the pixels; the smallest count wins ties.
                double score = min == max ? 0 : TspLibrary.ClusterCount.Silhouette(pixels, labels, kept.Count);
                if (score > bestScore + 1e-12)
                {
                    bestScore = score;
                    bestLabels = labels;
                    bestCentroids = kept;
                }
            }

            for (int i = 0; i < bestLabels.Length; i++)
                pixelClusters[(int)pixels[i].X, (int)pixels[i].Y] = bestLabels[i];
            m_clusterCount = bestCentroids.Count;
            return new ImageClustering(pixelClusters, bestCentroids.ToArray());
        }

        /// <summary>
        /// One run of weighted k-means with as many clusters as centroids has places: fills the
        /// assignment of each point and the centroids, and returns the weighted sum of squared
        /// distances of the points to their centroids.
        /// </summary>
        private static double RunKMeans(List<Point2D> points, List<double> weights, Random random, int[] assignment, Point2D[] centroids)
        {
            // k-means++: each start is drawn with probability weight times squared distance to the
            // nearest start so far.
            double[] nearest = new double[points.Count];
            for (int i = 0; i < points.Count; i++)
                nearest[i] = 1;
            for (int c = 0; c < centroids.Length; c++)
            {
                double total = 0;
                for (int i = 0; i < points.Count; i++)
                    total += weights[i] * nearest[i];
                double draw = random.NextDouble() * total;
                int pick = 0;
                while (pick < points.Count - 1 && (draw -= weights[pick] * nearest[pick]) > 0)
                    pick++;
                centroids[c] = points[pick];
                for (int i = 0; i < points.Count; i++)
                    nearest[i] = Math.Min(c == 0 ? double.MaxValue : nearest[i], SquaredDistance(points[i], points[pick]));
            }

            double cost = 0;
            for (int iteration = 0; iteration < 100; iteration++)
            {
                bool changed = iteration == 0;
                cost = 0;
                for (int i = 0; i < points.Count; i++)
                {
                    int best = 0;
                    for (int c = 1; c < centroids.Length; c++)
                        if (SquaredDistance(points[i], centroids[c]) < SquaredDistance(points[i], centroids[best]))
                            best = c;
                    changed |= assignment[i] != best;
                    assignment[i] = best;
                    cost += weights[i] * SquaredDistance(points[i], centroids[best]);
                }
                if (!changed)
                    break;

                double[] sumX = new double[centroids.Length], sumY = new double[centroids.Length], sumW = new double[centroids.Length];
                for (int i = 0; i < points.Count; i++)
                {
                    sumX[assignment[i]] += weights[i] * points[i].X;
                    sumY[assignment[i]] += weights[i] * points[i].Y;
                    sumW[assignment[i]] += weights[i];
                }
                for (int c = 0; c < centroids.Length; c++)
                    if (sumW[c] > 0)
                        centroids[c] = new Point2D(sumX[c] / sumW[c], sumY[c] / sumW[c]);
            }
            return cost;
        }

        private static double SquaredDistance(Point2D a, Point2D b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y;
            return dx * dx + dy * dy;
        }
    }
}
