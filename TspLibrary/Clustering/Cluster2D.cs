using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// A group of points with their centroid (their mean).
    /// </summary>
    public class Cluster2D
    {
        private Point2D m_centroid;
        private List<Point2D> m_points;

        /// <summary>Makes a cluster of the points (at least one); the centroid is their mean.</summary>
        public Cluster2D(List<Point2D> points)
        {
            m_points = points;
            double x = 0, y = 0;
            foreach (Point2D p in points)
            {
                x += p.X;
                y += p.Y;
            }
            m_centroid = new Point2D(x / points.Count, y / points.Count);
        }

        public Point2D Centroid
        {
            get { return m_centroid; }
        }

        public List<Point2D> Points
        {
            get { return m_points; }
        }
    }
}
