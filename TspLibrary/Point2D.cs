/*
 * An immutable plane point whose members only read its two coordinates: distance, sum, difference,
 * exact equality and text. Equality and the hash agree, so the KMeans pyramid solver can use
 * points as dictionary keys to find nodes again by position.
 */
using System;

namespace TspLibrary
{
    /// <summary>
    /// A point of the plane. Two points are equal when both coordinates are equal.
    /// </summary>
    public struct Point2D
    {
        private double m_x;
        private double m_y;

        public Point2D(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public double X
        {
            get { return m_x; }
        }

        public double Y
        {
            get { return m_y; }
        }

        /// <summary>Euclidean distance to the other point.</summary>
        public double DistanceTo(Point2D other)
        {
            // Squares the coordinate differences, so order does not matter: from (0, 0) to (3, 4)
            // gives 9 + 16 = 25, then 5.
            double dx = m_x - other.m_x;
            double dy = m_y - other.m_y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static Point2D operator +(Point2D a, Point2D b)
        {
            return new Point2D(a.m_x + b.m_x, a.m_y + b.m_y);
        }

        public static Point2D operator -(Point2D a, Point2D b)
        {
            return new Point2D(a.m_x - b.m_x, a.m_y - b.m_y);
        }

        public static bool operator ==(Point2D a, Point2D b)
        {
            // Compares exactly, with no tolerance.
            return a.m_x == b.m_x && a.m_y == b.m_y;
        }

        public static bool operator !=(Point2D a, Point2D b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // Null or any other type gives false.
            return obj is Point2D && (Point2D)obj == this;
        }

        public override int GetHashCode()
        {
            // Hashes both coordinates, so equal points hash alike.
            return m_x.GetHashCode() * 31 + m_y.GetHashCode();
        }

        public override string ToString()
        {
            return "(" + m_x + ", " + m_y + ")";
        }
    }
}
