namespace TspLibrary.Performance
{
    /// <summary>
    /// The clusters of an image's pixels: which cluster each pixel is in, and where each cluster's
    /// centroid lies, in pixel units (pixel [i, j] at i, j).
    /// </summary>
    public class ImageClustering
    {
        private int[,] m_pixelClusters;
        private Point2D[] m_centroids;

        public ImageClustering(int[,] pixelClusters, Point2D[] centroids)
        {
            m_pixelClusters = pixelClusters;
            m_centroids = centroids;
        }

        public int ClusterCount
        {
            get { return m_centroids.Length; }
        }

        /// <summary>The cluster of each pixel, indexed [x, y]; -1 for a pixel in no cluster.</summary>
        public int[,] PixelClusters
        {
            get { return m_pixelClusters; }
        }

        public Point2D[] Centroids
        {
            get { return m_centroids; }
        }
    }
}
