using System.Collections.Generic;
using TspLibrary.DocumentModel;

namespace TspLibrary
{
    /// <summary>
    /// A tour kept in a document, with its name, whether it is optimal, whether it is shown, and
    /// its length.
    /// </summary>
    public class DocumentTour2D : DocumentElement
    {
        private string m_name;
        private bool m_isOptimal;
        private bool m_visible = true;
        private double m_length;
        private DocumentTour2DPointCollection m_points = new DocumentTour2DPointCollection();

        /// <summary>A visible tour named "Tour".</summary>
        public DocumentTour2D(Tour2D tour)
            : this("Tour", false, tour)
        {
        }

        public DocumentTour2D(string name, bool isOptimal, Tour2D tour)
        {
            m_name = name;
            m_isOptimal = isOptimal;
            foreach (Point2D city in tour.Cities)
            {
                DocumentCity2D rounded = new DocumentCity2D(city);
                m_points.Add(new DocumentTour2DPoint(rounded.X, rounded.Y));
            }
            m_length = tour.Length;
        }

        /// <summary>A tour read back from a file: the points and length as they were saved.</summary>
        internal DocumentTour2D(string name, bool isOptimal, bool visible, double length, IEnumerable<DocumentTour2DPoint> points)
        {
            m_name = name;
            m_isOptimal = isOptimal;
            m_visible = visible;
            m_length = length;
            m_points.AddRange(points);
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; OnChanged(); }
        }

        public bool IsOptimal
        {
            get { return m_isOptimal; }
            set { m_isOptimal = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; OnChanged(); }
        }

        /// <summary>The length of the closed tour it was made from.</summary>
        public double Length
        {
            get { return m_length; }
        }

        public DocumentTour2DPointCollection Points
        {
            get { return m_points; }
        }

        public Tour2D ToTour2D()
        {
            int[] indices = new int[m_points.Count];
            for (int i = 0; i < indices.Length; i++)
                indices[i] = i;
            return new Tour2D(m_points.ToCity2DList(), indices);
        }

        internal override DocumentElement Clone()
        {
            return new DocumentTour2D(m_name, m_isOptimal, m_visible, m_length, m_points);
        }
    }
}
