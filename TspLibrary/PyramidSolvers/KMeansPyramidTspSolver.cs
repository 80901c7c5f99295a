using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Solves a map coarse to fine: clusters the cities with k-means, clusters the clusters, and so
    /// on up to a few top nodes, tours those and goes back down (see PyramidNode.Descend).
    /// </summary>
    public class KMeansPyramidTspSolver
    {
        private int m_minChildCount = 3;
        private int m_maxChildCount = 3;
        private int m_topNodeCount = 3;
        private bool m_keepIntermediateTours = true;
        private List<Tour2D> m_intermediateTours;

        /// <summary>
        /// The fewest children a node has on average: a level of n nodes has at most n / this
        /// many clusters above it. At least 2. Between the two bounds ApproxamateKMeansClusterer
        /// chooses each level's count, running k-means for every count: slow for hundreds of
        /// cities unless the bounds are close (both 3 by default).
        /// </summary>
        public int MinChildCount
        {
            get { return m_minChildCount; }
            set { m_minChildCount = Math.Max(2, value); }
        }

        /// <summary>The most children a node has on average: at least n / this many clusters.</summary>
        public int MaxChildCount
        {
            get { return m_maxChildCount; }
            set { m_maxChildCount = Math.Max(2, value); }
        }

        /// <summary>Clustering stops at a level with at most this many nodes, which is toured first.</summary>
        public int TopNodeCount
        {
            get { return m_topNodeCount; }
            set { m_topNodeCount = Math.Max(1, value); }
        }

        /// <summary>Whether Solve keeps the tours of the levels above the cities.</summary>
        public bool KeepIntermediateTours
        {
            get { return m_keepIntermediateTours; }
            set { m_keepIntermediateTours = value; }
        }

        /// <summary>
        /// The tours through the cluster centroids of each level of the last Solve, the top first;
        /// null when KeepIntermediateTours is false.
        /// </summary>
        public List<Tour2D> IntermediateTours
        {
            get { return m_intermediateTours; }
        }

        /// <summary>A tour that visits each city once. Throws TspSolverException for no cities.</summary>
        public Tour2D Solve(IList<Point2D> cities)
        {
            if (cities.Count == 0)
                throw new TspSolverException("There are no cities to tour.");

            List<PyramidNode> level = new List<PyramidNode>();
            for (int i = 0; i < cities.Count; i++)
            {
                level.Add(new PyramidNode(cities[i]));
                level[i].CityIndex = i;
            }
            while (level.Count > m_topNodeCount)
            {
                List<PyramidNode> above = ClusterLevel(level);
                if (above.Count >= level.Count)
                    break;
                level = above;
            }

            List<List<PyramidNode>> tours = PyramidNode.Descend(level);
            m_intermediateTours = m_keepIntermediateTours ? new List<Tour2D>() : null;
            for (int i = 0; i < tours.Count - 1 && m_keepIntermediateTours; i++)
                m_intermediateTours.Add(PyramidNode.ToTour(tours[i]));

            List<PyramidNode> bottom = tours[tours.Count - 1];
            int[] indices = new int[bottom.Count];
            for (int i = 0; i < bottom.Count; i++)
                indices[i] = bottom[i].CityIndex;
            return new Tour2D(new List<Point2D>(cities), indices);
        }

        /// <summary>The clusters of the level's nodes, each with its nodes as children.</summary>
        private List<PyramidNode> ClusterLevel(List<PyramidNode> level)
        {
            // Nodes are found again by position; a stack for each position keeps equal ones apart.
            Dictionary<Point2D, Stack<PyramidNode>> byPosition = new Dictionary<Point2D, Stack<PyramidNode>>();
            List<Point2D> positions = new List<Point2D>();
            foreach (PyramidNode node in level)
            {
                if (!byPosition.ContainsKey(node.Position))
                    byPosition[node.Position] = new Stack<PyramidNode>();
                byPosition[node.Position].Push(node);
                positions.Add(node.Position);
            }

            int max = Math.Min(level.Count - 1, (level.Count + m_minChildCount - 1) / m_minChildCount);
            int min = Math.Min(max, (level.Count + m_maxChildCount - 1) / m_maxChildCount);
            List<PyramidNode> above = new List<PyramidNode>();
            foreach (Cluster2D cluster in new ApproxamateKMeansClusterer().SolveAndDetermineClusterCount(positions, min, max))
            {
                PyramidNode parent = new PyramidNode(cluster.Centroid);
                parent.Children = new List<PyramidNode>();
                foreach (Point2D point in cluster.Points)
                    parent.Children.Add(byPosition[point].Pop());
                if (parent.Children.Count > 0)
                    above.Add(parent);
            }
            return above;
        }
    }
}
