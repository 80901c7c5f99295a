using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Makes maps of cities placed uniformly at random, at whole units inside the map size.
    /// </summary>
    public class UniformMapGenerator
    {
        private static Random s_random = new Random();

        private Size2D m_mapSize = new Size2D(512, 512);
        private int m_cityCount = 50;

        public Size2D MapSize
        {
            get { return m_mapSize; }
            set { m_mapSize = value; }
        }

        /// <summary>How many cities Generate places.</summary>
        public int CityCount
        {
            get { return m_cityCount; }
            set { m_cityCount = value; }
        }

        public Map2D Generate()
        {
            List<Point2D> cities = new List<Point2D>(m_cityCount);
            for (int i = 0; i < m_cityCount; i++)
                cities.Add(new Point2D(s_random.Next(m_mapSize.Width), s_random.Next(m_mapSize.Height)));
            return new Map2D(cities, m_mapSize);
        }
    }
}
