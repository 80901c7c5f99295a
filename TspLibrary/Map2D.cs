using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// A set of cities on a map of a given size. Two maps are equal when they have the same size
    /// and the same cities, in any order.
    /// </summary>
    public class Map2D
    {
        private List<Point2D> m_cities;
        private Size2D m_size;

        /// <summary>A map of the cities whose size is not known (Size2D.Empty).</summary>
        public Map2D(List<Point2D> cities)
            : this(cities, Size2D.Empty)
        {
        }

        public Map2D(List<Point2D> cities, Size2D size)
        {
            m_cities = cities;
            m_size = size;
        }

        public List<Point2D> Cities
        {
            get { return m_cities; }
        }

        public Size2D Size
        {
            get { return m_size; }
        }

        public static bool operator ==(Map2D a, Map2D b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if ((object)a == null || (object)b == null)
                return false;
            if (a.m_size != b.m_size || a.m_cities.Count != b.m_cities.Count)
                return false;

            // Counts every city of a, then takes b's cities off, so duplicates must match too.
            Dictionary<Point2D, int> counts = new Dictionary<Point2D, int>();
            foreach (Point2D city in a.m_cities)
            {
                int count;
                counts.TryGetValue(city, out count);
                counts[city] = count + 1;
            }
            foreach (Point2D city in b.m_cities)
            {
                int count;
                if (!counts.TryGetValue(city, out count) || count == 0)
                    return false;
                counts[city] = count - 1;
            }
            return true;
        }

        public static bool operator !=(Map2D a, Map2D b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as Map2D;
        }

        public override int GetHashCode()
        {
            int hash = m_size.GetHashCode();
            foreach (Point2D city in m_cities)
                hash += city.GetHashCode();
            return hash;
        }
    }
}
