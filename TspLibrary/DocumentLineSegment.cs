/*
 * A line shape between two points, kept unrounded, unlike cities and rectangles. It has no
 * setters, so it never reports a change; Clone gives an unattached copy with the same points.
 */
using TspLibrary.DocumentModel;

namespace TspLibrary
{
    /// <summary>
    /// A straight line shape between two points.
    /// </summary>
    public class DocumentLineSegment : DocumentElement
    {
        private Point2D m_start;
        private Point2D m_end;

        public DocumentLineSegment(Point2D start, Point2D end)
        {
            m_start = start;
            m_end = end;
        }

        public Point2D Start { get { return m_start; } }

        public Point2D End { get { return m_end; } }

        internal override DocumentElement Clone()
        {
            return new DocumentLineSegment(m_start, m_end);
        }
    }
}
