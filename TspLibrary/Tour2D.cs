using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// A closed tour: the cities in the order they are visited, returning from the last to the
    /// first.
    /// </summary>
    public class Tour2D
    {
        private List<Point2D> m_cities;

        /// <summary>
        /// Builds the tour that visits cities[indices[0]], cities[indices[1]], ... in turn.
        /// </summary>
        public Tour2D(List<Point2D> cities, int[] indices)
        {
            m_cities = new List<Point2D>(indices.Length);
            foreach (int index in indices)
                m_cities.Add(cities[index]);
        }

        /// <summary>The cities in tour order; the closing edge is not repeated.</summary>
        public List<Point2D> Cities
        {
            get { return m_cities; }
        }

        /// <summary>The length of the closed tour, the edge back to the first city included.</summary>
        public double Length
        {
            get
            {
                double length = 0;
                for (int i = 0; i < m_cities.Count; i++)
                    length += m_cities[i].DistanceTo(m_cities[(i + 1) % m_cities.Count]);
                return length;
            }
        }

        /// <summary>
        /// The fraction by which this tour is longer than the optimal length: 0.05 for a tour 5%
        /// longer.
        /// </summary>
        public double GetError(double optimalLength)
        {
            return (Length - optimalLength) / optimalLength;
        }
    }
}
