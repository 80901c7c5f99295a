using System;
using System.Collections.Generic;
using TspLibrary.DocumentModel;

namespace TspLibrary
{
    /// <summary>
    /// A city of a document, at whole map units.
    /// </summary>
    public class DocumentCity2D : DocumentElement
    {
        private int m_x;
        private int m_y;

        /// <summary>A city at the point, rounded to whole map units.</summary>
        public DocumentCity2D(Point2D city)
            : this((int)Math.Round(city.X), (int)Math.Round(city.Y))
        {
        }

        public DocumentCity2D(int x, int y)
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

        public Point2D ToCity2D()
        {
            return new Point2D(m_x, m_y);
        }

        internal override DocumentElement Clone()
        {
            return new DocumentCity2D(m_x, m_y);
        }
    }

    /// <summary>
    /// The cities of a document. Each removal raises the document's CityRemoved.
    /// </summary>
    public class DocumentCity2DCollection : DocumentElementCollection<DocumentCity2D>
    {
        public List<Point2D> ToCity2DList()
        {
            List<Point2D> cities = new List<Point2D>(Count);
            foreach (DocumentCity2D city in this)
                cities.Add(city.ToCity2D());
            return cities;
        }

        protected override void OnRemoved(int index)
        {
            if (Document != null)
                Document.OnCityRemoved(index);
        }
    }
}
