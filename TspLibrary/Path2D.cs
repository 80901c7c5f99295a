using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// An open path of cities, as a person clicks them one after another.
    /// </summary>
    public class Path2D
    {
        private List<Point2D> m_cities = new List<Point2D>();

        public List<Point2D> Cities
        {
            get { return m_cities; }
        }

        /// <summary>
        /// The tour through the path's cities. A path that ends where it started is closed by that
        /// last city, which the tour does not repeat.
        /// </summary>
        public Tour2D ToTour()
        {
            int count = m_cities.Count;
            if (count > 1 && m_cities[count - 1] == m_cities[0])
                count--;
            int[] indices = new int[count];
            for (int i = 0; i < count; i++)
                indices[i] = i;
            return new Tour2D(m_cities, indices);
        }
    }
}
