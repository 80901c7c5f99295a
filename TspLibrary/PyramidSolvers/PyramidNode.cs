using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// A node of a pyramid: a city at the bottom, or a cluster standing for its children.
    /// </summary>
    internal class PyramidNode
    {
        public Point2D Position;
        /// <summary>The nodes one level down; null for a city.</summary>
        public List<PyramidNode> Children;
        /// <summary>The index of the city among the solved cities; -1 for a cluster.</summary>
        public int CityIndex = -1;

        public PyramidNode(Point2D position)
        {
            Position = position;
        }

        /// <summary>
        /// Tours the top nodes, then goes down level by level, putting each node's children into
        /// the tour in place of their parent where they lengthen it least. Returns the tour at
        /// each level, the top first.
        /// </summary>
        public static List<List<PyramidNode>> Descend(List<PyramidNode> top)
        {
            List<List<PyramidNode>> tours = new List<List<PyramidNode>>();
            List<PyramidNode> tour = new List<PyramidNode>();
            foreach (PyramidNode node in top)
                InsertCheapest(tour, node, 0, tour.Count);
            tours.Add(tour);
            while (tour.Exists(node => node.Children != null))
            {
                tour = new List<PyramidNode>(tour);
                for (int i = 0; i < tour.Count; )
                {
                    PyramidNode parent = tour[i];
                    if (parent.Children == null)
                    {
                        i++;
                        continue;
                    }
                    tour.RemoveAt(i);
                    for (int inserted = 0; inserted < parent.Children.Count; inserted++)
                        InsertCheapest(tour, parent.Children[inserted], i, i + inserted);
                    i += parent.Children.Count;
                }
                tours.Add(tour);
            }
            return tours;
        }

        /// <summary>
        /// Inserts the node before tour[p] (the tour being closed) for the p from first to last
        /// where it lengthens the tour least.
        /// </summary>
        private static void InsertCheapest(List<PyramidNode> tour, PyramidNode node, int first, int last)
        {
            int bestPlace = first;
            double bestIncrease = double.MaxValue;
            for (int p = first; p <= last && tour.Count > 0; p++)
            {
                Point2D before = tour[(p + tour.Count - 1) % tour.Count].Position, after = tour[p % tour.Count].Position;
                double increase = before.DistanceTo(node.Position) + node.Position.DistanceTo(after) - before.DistanceTo(after);
                if (increase < bestIncrease)
                {
                    bestIncrease = increase;
                    bestPlace = p;
                }
            }
            tour.Insert(bestPlace, node);
        }

        /// <summary>The tour through the nodes' positions, in order.</summary>
        public static Tour2D ToTour(List<PyramidNode> nodes)
        {
            List<Point2D> positions = new List<Point2D>(nodes.Count);
            int[] indices = new int[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                positions.Add(nodes[i].Position);
                indices[i] = i;
            }
            return new Tour2D(positions, indices);
        }
    }
}
