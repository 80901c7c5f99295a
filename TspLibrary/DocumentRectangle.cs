using System;
using TspLibrary.DocumentModel;

namespace TspLibrary
{
    /// <summary>
    /// An axis-aligned rectangle shape, filled with its background colour when it has one.
    /// </summary>
    public class DocumentRectangle : DocumentElement
    {
        private int m_left;
        private int m_right;
        private int m_top;
        private int m_bottom;
        private Color m_backgroundColor;

        /// <summary>The rectangle with the two points as opposite corners.</summary>
        public DocumentRectangle(Point2D corner1, Point2D corner2)
            : this((int)Math.Round(Math.Min(corner1.X, corner2.X)), (int)Math.Round(Math.Max(corner1.X, corner2.X)),
                   (int)Math.Round(Math.Min(corner1.Y, corner2.Y)), (int)Math.Round(Math.Max(corner1.Y, corner2.Y)))
        {
        }

        public DocumentRectangle(int left, int right, int top, int bottom)
        {
            m_left = left;
            m_right = right;
            m_top = top;
            m_bottom = bottom;
        }

        public int Left { get { return m_left; } }

        public int Right { get { return m_right; } }

        public int Top { get { return m_top; } }

        public int Bottom { get { return m_bottom; } }

        /// <summary>The fill colour; null draws the outline only.</summary>
        public Color BackgroundColor
        {
            get { return m_backgroundColor; }
            set { m_backgroundColor = value; OnChanged(); }
        }

        internal override DocumentElement Clone()
        {
            DocumentRectangle copy = new DocumentRectangle(m_left, m_right, m_top, m_bottom);
            copy.m_backgroundColor = m_backgroundColor;
            return copy;
        }
    }
}
