namespace TspLibrary
{
    /// <summary>
    /// The width and height of a map, in map units.
    /// </summary>
    public struct Size2D
    {
        /// <summary>The size with no width and no height, which no map can be printed at.</summary>
        public static readonly Size2D Empty = new Size2D(0, 0);

        private int m_width;
        private int m_height;

        public Size2D(int width, int height)
        {
            m_width = width;
            m_height = height;
        }

        public int Width
        {
            get { return m_width; }
        }

        public int Height
        {
            get { return m_height; }
        }

        public static bool operator ==(Size2D a, Size2D b)
        {
            return a.m_width == b.m_width && a.m_height == b.m_height;
        }

        public static bool operator !=(Size2D a, Size2D b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Size2D && (Size2D)obj == this;
        }

        public override int GetHashCode()
        {
            return m_width * 65599 + m_height;
        }
    }
}
