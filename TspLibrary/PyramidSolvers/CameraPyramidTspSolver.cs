using System;
using System.Collections.Generic;
using System.Drawing;
using TspLibrary.Performance;
using TspLibrary.Pyramids;

namespace TspLibrary
{
    /// <summary>
    /// Solves a map coarse to fine from photos of rising resolution: the first photo's lit pixels
    /// are clustered, then each cluster's pixels in a photo of twice the resolution, and so on;
    /// the clusters of each level are gathered as a group in IntermediateResults.Current. The tour
    /// goes back down as PyramidNode.Descend does.
    /// </summary>
    public class CameraPyramidTspSolver
    {
        private int m_minClusterCount = 2;
        private int m_maxClusterCount = 4;
        private int m_firstPixelCount = 4;
        private int m_finestPixelCount = 64;
        private bool m_keepIntermediateTours = true;
        private List<Tour2D> m_intermediateTours;

        // The rectangle photographed, in map units, and the finest level built.
        private double m_xMin, m_yMin, m_width, m_height;
        private List<PyramidNode> m_finest;
        private int[,] m_finestOwners;

        /// <summary>The fewest clusters a cluster splits into at the next level (fewer when it has fewer lit pixels).</summary>
        public int MinClusterCount
        {
            get { return m_minClusterCount; }
            set { m_minClusterCount = Math.Max(1, value); }
        }

        /// <summary>The most clusters a cluster splits into at the next level; also the most top clusters.</summary>
        public int MaxClusterCount
        {
            get { return m_maxClusterCount; }
            set { m_maxClusterCount = Math.Max(1, value); }
        }

        /// <summary>The pixels across each side of the first, coarsest photo.</summary>
        public int FirstPixelCount
        {
            get { return m_firstPixelCount; }
            set { m_firstPixelCount = Math.Max(1, value); }
        }

        /// <summary>
        /// The most pixels across each side of the finest photo; each photo has twice the pixels
        /// across of the one before. With cities the photos stop sooner once no pixel holds two.
        /// </summary>
        public int FinestPixelCount
        {
            get { return m_finestPixelCount; }
            set { m_finestPixelCount = Math.Max(1, value); }
        }

        /// <summary>Whether Solve keeps the tours of the levels above the final tour.</summary>
        public bool KeepIntermediateTours
        {
            get { return m_keepIntermediateTours; }
            set { m_keepIntermediateTours = value; }
        }

        /// <summary>
        /// The tours through the cluster centroids of each level of the last Solve above its final
        /// tour, the top first; null when KeepIntermediateTours is false.
        /// </summary>
        public List<Tour2D> IntermediateTours
        {
            get { return m_intermediateTours; }
        }

        /// <summary>A tour that visits each city once. Throws TspSolverException for no cities.</summary>
        public Tour2D Solve(IList<Point2D> cities)
        {
            if (cities.Count == 0)
                throw new TspSolverException("There are no cities to tour.");

            // A square around the cities, so that pixels are square.
            double xMax = double.MinValue, yMax = double.MinValue;
            m_xMin = m_yMin = double.MaxValue;
            foreach (Point2D city in cities)
            {
                m_xMin = Math.Min(m_xMin, city.X);
                m_yMin = Math.Min(m_yMin, city.Y);
                xMax = Math.Max(xMax, city.X);
                yMax = Math.Max(yMax, city.Y);
            }
            m_width = m_height = Math.Max(1, Math.Max(xMax - m_xMin, yMax - m_yMin));
            List<PyramidNode> top = BuildLevels(new PointsCamera(cities), true);

            // Each city goes under the finest cluster that holds its pixel.
            int pixels = m_finestOwners.GetLength(0);
            for (int i = 0; i < cities.Count; i++)
            {
                PyramidNode city = new PyramidNode(cities[i]);
                city.CityIndex = i;
                int x = Camera.PixelOf(cities[i].X, m_xMin, m_xMin + m_width, pixels);
                int y = Camera.PixelOf(cities[i].Y, m_yMin, m_yMin + m_height, pixels);
                m_finest[m_finestOwners[x, y]].Children.Add(city);
            }

            List<List<PyramidNode>> tours = PyramidNode.Descend(top);
            KeepTours(tours);
            List<PyramidNode> bottom = tours[tours.Count - 1];
            int[] indices = new int[bottom.Count];
            for (int i = 0; i < bottom.Count; i++)
                indices[i] = bottom[i].CityIndex;
            return new Tour2D(new List<Point2D>(cities), indices);
        }

        /// <summary>
        /// A tour through the finest clusters of the image's dark pixels, one image pixel to a map
        /// unit. Throws TspSolverException when the image has no dark pixel.
        /// </summary>
        public Tour2D Solve(Bitmap image)
        {
            m_xMin = m_yMin = 0;
            m_width = image.Width;
            m_height = image.Height;
            List<PyramidNode> top = BuildLevels(new ImageCamera(image), false);
            if (top.Count == 0)
                throw new TspSolverException("The image has no dark pixels to tour.");
            foreach (PyramidNode node in m_finest)
                node.Children = null;

            List<List<PyramidNode>> tours = PyramidNode.Descend(top);
            KeepTours(tours);
            return PyramidNode.ToTour(tours[tours.Count - 1]);
        }

        private void KeepTours(List<List<PyramidNode>> tours)
        {
            m_intermediateTours = m_keepIntermediateTours ? new List<Tour2D>() : null;
            for (int i = 0; i < tours.Count - 1 && m_keepIntermediateTours; i++)
                m_intermediateTours.Add(PyramidNode.ToTour(tours[i]));
        }

        /// <summary>
        /// Builds the levels of clusters from photos of rising resolution and returns the top
        /// level (empty when the first photo has nothing lit); leaves the finest level and the
        /// cluster of each of its pixels in m_finest and m_finestOwners.
        /// </summary>
        private List<PyramidNode> BuildLevels(Camera camera, bool untilOneCityAPixel)
        {
            ApproximateKMeansImageClusterer clusterer = new ApproximateKMeansImageClusterer();
            List<PyramidNode> top = null, parents = null;
            int[,] parentOwners = null;
            for (int pixels = m_firstPixelCount, levelNumber = 1; ; pixels *= 2, levelNumber++)
            {
                double[,] photo = camera.TakePhoto(m_xMin, m_xMin + m_width, pixels, m_yMin, m_yMin + m_height, pixels);
                List<PyramidNode> level = new List<PyramidNode>();
                List<PyramidNode> levelParents = new List<PyramidNode>();
                int[,] owners = new int[pixels, pixels];
                for (int x = 0; x < pixels; x++)
                    for (int y = 0; y < pixels; y++)
                        owners[x, y] = -1;
                for (int p = 0; p < (parents == null ? 1 : parents.Count); p++)
                {
                    // A cluster's children are clustered from the pixels within its own pixels.
                    bool[,] mask = new bool[pixels, pixels];
                    for (int x = 0; x < pixels; x++)
                        for (int y = 0; y < pixels; y++)
                            mask[x, y] = parents == null || parentOwners[x / 2, y / 2] == p;
                    ImageClustering clustering = clusterer.SolveAndDetermineClusterCount(photo, mask, 1, m_minClusterCount, m_maxClusterCount);
                    for (int x = 0; x < pixels; x++)
                        for (int y = 0; y < pixels; y++)
                            if (clustering.PixelClusters[x, y] >= 0)
                                owners[x, y] = level.Count + clustering.PixelClusters[x, y];
                    foreach (Point2D centroid in clustering.Centroids)
                    {
                        PyramidNode node = new PyramidNode(new Point2D(
                            m_xMin + (centroid.X + 0.5) * m_width / pixels, m_yMin + (centroid.Y + 0.5) * m_height / pixels));
                        node.Children = new List<PyramidNode>();
                        level.Add(node);
                        levelParents.Add(parents == null ? null : parents[p]);
                        if (parents != null)
                            parents[p].Children.Add(node);
                    }
                }
                if (level.Count == 0)
                    return level;
                AddGroup(levelNumber, level, levelParents, owners);

                parents = level;
                parentOwners = owners;
                if (top == null)
                    top = level;
                if (pixels * 2 > m_finestPixelCount || (untilOneCityAPixel && MaxIntensity(photo) <= 1))
                    break;
            }
            m_finest = parents;
            m_finestOwners = parentOwners;
            return top;
        }

        private static double MaxIntensity(double[,] photo)
        {
            double most = 0;
            foreach (double intensity in photo)
                most = Math.Max(most, intensity);
            return most;
        }

        /// <summary>
        /// Gathers a level's clusters as a group: a square of the cluster's colour on each of its
        /// pixels, a city at each centroid and a line from the parent's centroid to it.
        /// </summary>
        private void AddGroup(int levelNumber, List<PyramidNode> level, List<PyramidNode> levelParents, int[,] owners)
        {
            DocumentGroup group = new DocumentGroup("Level " + levelNumber + " Clusters");
            Color[] colors = Color.MakeDistinct(level.Count);
            int pixels = owners.GetLength(0);
            double width = m_width / pixels, height = m_height / pixels;
            for (int x = 0; x < pixels; x++)
            {
                for (int y = 0; y < pixels; y++)
                {
                    if (owners[x, y] < 0)
                        continue;
                    DocumentRectangle square = new DocumentRectangle(new Point2D(m_xMin + x * width, m_yMin + y * height),
                        new Point2D(m_xMin + (x + 1) * width, m_yMin + (y + 1) * height));
                    Color color = colors[owners[x, y]];
                    square.BackgroundColor = new Color(color.Red, color.Green, color.Blue, 100);
                    group.Children.Add(square);
                }
            }
            for (int i = 0; i < level.Count; i++)
            {
                group.Children.Add(new DocumentCity2D(level[i].Position));
                if (levelParents[i] != null)
                    group.Children.Add(new DocumentLineSegment(levelParents[i].Position, level[i].Position));
            }
            IntermediateResults.Current.AddGroup(group);
        }
    }
}
