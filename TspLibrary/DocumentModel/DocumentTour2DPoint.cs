using System.Collections.Generic;

namespace TspLibrary.DocumentModel
{
    /// <summary>
    /// One point of a document tour, in map units.
    /// </summary>
    public class DocumentTour2DPoint
    {
        private int m_x;
        private int m_y;

        public DocumentTour2DPoint(int x, int y)
        {
            m_x = x;
            m_y = y;
        }

        public int X
        {
            get { return m_x; }
        }

        public int Y
        {
            get { return m_y; }
        }
    }

    /// <summary>
    /// The points of a document tour, in tour order.
    /// </summary>
    public class DocumentTour2DPointCollection : List<DocumentTour2DPoint>
    {
        public List<Point2D> ToCity2DList()
        {
            List<Point2D> cities = new List<Point2D>(Count);
            foreach (DocumentTour2DPoint point in this)
                cities.Add(new Point2D(point.X, point.Y));
            return cities;
        }
    }
}
