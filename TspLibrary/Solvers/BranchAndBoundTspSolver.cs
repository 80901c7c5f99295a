using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Finds a proven shortest tour by branch and bound. The lower bound is Held and Karp's: the
    /// shortest 1-tree (a spanning tree of cities 1..n-1 plus two edges at city 0) under city
    /// penalties raised by subgradient ascent. Branching follows Volgenant and Jonker: at a city
    /// of degree above 2, one tree edge is excluded, or included with the next excluded, or both
    /// included. The first upper bound comes from LocalSearch, which usually finds the optimum
    /// already, so the search mostly proves it. Uniform random maps of 50 cities take 0.2 s on
    /// average and under 2 s at worst here; past MaxWork it gives up with TspSolverException.
    /// </summary>
    public class BranchAndBoundTspSolver : IEucledian2DTspSolver
    {
        /// <summary>
        /// The work a search may do, counted as n^2 for each 1-tree computed: about a minute on
        /// this project's 2-core test machine, whatever the number of cities.
        /// </summary>
        public const long MaxWork = 15000000000;

        private const sbyte Included = 1, Excluded = -1;

        /// <summary>Subtracted from the cost of an included edge so that every 1-tree takes it.</summary>
        private const double Forced = 1e9;

        private int m_n;
        private double[] m_d;
        private double m_upperBound;
        private double m_tolerance;
        private int[] m_bestTour;
        private long m_work;
        private double[] m_key;
        private int[] m_from;
        private bool[] m_inTree;

        /// <summary>A subproblem: its edge constraints, penalties, bound and best 1-tree.</summary>
        private class Node
        {
            public sbyte[] Fixed;
            public double[] Pi;
            public double Bound;
            public int[] Degree;
            public int[] Edges;
        }

        public Tour2D Solve(IList<Point2D> cities)
        {
            int n = m_n = cities.Count;
            if (n <= 3)
                return new DynamicProgrammingTspSolver().Solve(cities);
            m_d = new double[n * n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    m_d[i * n + j] = cities[i].DistanceTo(cities[j]);
            m_key = new double[n];
            m_from = new int[n];
            m_inTree = new bool[n];

            m_bestTour = LocalSearch.FindGoodTour(m_d, n, 5 * n, new Random(1));
            m_upperBound = LocalSearch.Length(m_bestTour, m_d, n);
            m_tolerance = 1e-9 * m_upperBound;
            m_work = 0;

            Node root = new Node { Fixed = new sbyte[n * n], Pi = new double[n] };
            for (int i = 0; i < n; i++)
                root.Fixed[i * n + i] = Excluded;
            Ascend(root, 50 * n, 2, n);
            Search(root);
            return new Tour2D(new List<Point2D>(cities), m_bestTour);
        }

        private void Search(Node node)
        {
            if (node.Bound >= m_upperBound - m_tolerance)
                return;
            int n = m_n, v = -1;
            for (int i = 0; i < n; i++)
                if (node.Degree[i] > 2 && (v < 0 || node.Degree[i] > node.Degree[v]))
                    v = i;
            if (v < 0)
                return; // the 1-tree is a tour, already taken as the upper bound

            // The two cheapest tree edges at v that are not included yet.
            int e1 = -1, e2 = -1, includedCount = 0;
            for (int k = 0; k < n; k++)
            {
                int a = node.Edges[2 * k], b = node.Edges[2 * k + 1];
                int w = a == v ? b : b == v ? a : -1;
                if (w < 0 || node.Fixed[v * n + w] == Included)
                    continue;
                if (e1 < 0 || m_d[v * n + w] < m_d[v * n + e1])
                {
                    e2 = e1;
                    e1 = w;
                }
                else if (e2 < 0 || m_d[v * n + w] < m_d[v * n + e2])
                    e2 = w;
            }
            for (int w = 0; w < n; w++)
                if (node.Fixed[v * n + w] == Included)
                    includedCount++;

            List<Node> children = new List<Node>();
            Node child = Branch(node);
            if (Exclude(child.Fixed, v, e1))
                children.Add(child);
            child = Branch(node);
            if (Include(child.Fixed, v, e1) && (includedCount == 1 || Exclude(child.Fixed, v, e2)))
                children.Add(child);
            child = Branch(node);
            if (includedCount == 0 && Include(child.Fixed, v, e1) && Include(child.Fixed, v, e2))
                children.Add(child);

            foreach (Node c in children)
                Ascend(c, n, 2, 10);
            children.Sort((a, b) => a.Bound.CompareTo(b.Bound));
            foreach (Node c in children)
                Search(c);
        }

        private static Node Branch(Node parent)
        {
            return new Node { Fixed = (sbyte[])parent.Fixed.Clone(), Pi = (double[])parent.Pi.Clone() };
        }

        /// <summary>
        /// Subgradient ascent on the penalties: raises the 1-tree bound of the node and keeps the
        /// best bound, penalties and 1-tree. A 1-tree that is a tour shorter than the best tour
        /// replaces it. The step halves after `patience` steps without a better bound.
        /// </summary>
        private void Ascend(Node node, int maxSteps, double lambda, int patience)
        {
            int n = m_n;
            double[] pi = node.Pi;
            int[] degree = new int[n], edges = new int[2 * n];
            node.Bound = double.NegativeInfinity;
            node.Degree = new int[n];
            node.Edges = new int[2 * n];
            for (int step = 0, stale = 0; step < maxSteps; step++)
            {
                if ((m_work += (long)n * n) > MaxWork)
                    throw new TspSolverException(string.Format(
                        "The shortest tour of these {0} cities could not be proven within the solver's time limit.", n));
                // An infeasible node gets the bound +infinity here and is pruned.
                double w = OneTree(pi, node.Fixed, degree, edges);
                if (w > node.Bound)
                {
                    node.Bound = w;
                    node.Pi = (double[])pi.Clone();
                    Array.Copy(degree, node.Degree, n);
                    Array.Copy(edges, node.Edges, 2 * n);
                    stale = 0;
                }
                else if (++stale >= patience)
                {
                    lambda /= 2;
                    stale = 0;
                }
                double norm = 0;
                for (int i = 0; i < n; i++)
                    norm += (degree[i] - 2) * (degree[i] - 2);
                if (norm == 0 && w < m_upperBound)
                {
                    // A 1-tree with all degrees 2 is a tour, and w is its length.
                    m_upperBound = w;
                    m_bestTour = TourOf(edges);
                }
                if (norm == 0 || node.Bound >= m_upperBound - m_tolerance || lambda < 1e-6)
                    return;
                double t = lambda * (m_upperBound - w) / norm;
                for (int i = 0; i < n; i++)
                    pi[i] += t * (degree[i] - 2);
            }
        }

        /// <summary>
        /// The shortest 1-tree that takes the included edges and no excluded one, under penalised
        /// costs d(i, j) + pi[i] + pi[j]; returns its cost minus twice the penalties (a lower bound
        /// on every tour that keeps the constraints), or +infinity if there is none.
        /// </summary>
        private double OneTree(double[] pi, sbyte[] fix, int[] degree, int[] edges)
        {
            int n = m_n, edgeCount = 0;
            double total = 0;
            Array.Clear(degree, 0, n);
            for (int i = 1; i < n; i++)
            {
                m_key[i] = double.PositiveInfinity;
                m_inTree[i] = false;
            }
            m_key[1] = 0;
            m_from[1] = -1;
            for (int step = 1; step < n; step++)
            {
                int u = -1;
                for (int i = 1; i < n; i++)
                    if (!m_inTree[i] && (u < 0 || m_key[i] < m_key[u]))
                        u = i;
                if (double.IsPositiveInfinity(m_key[u]))
                    return double.PositiveInfinity;
                m_inTree[u] = true;
                if (m_from[u] >= 0)
                    total += AddEdge(u, m_from[u], pi, degree, edges, ref edgeCount);
                for (int v = 1; v < n; v++)
                {
                    sbyte f = fix[u * n + v];
                    if (m_inTree[v] || f == Excluded)
                        continue;
                    double c = m_d[u * n + v] + pi[u] + pi[v] - (f == Included ? Forced : 0);
                    if (c < m_key[v])
                    {
                        m_key[v] = c;
                        m_from[v] = u;
                    }
                }
            }
            for (int k = 0; k < 2; k++)
            {
                int best = -1;
                double bestCost = double.PositiveInfinity;
                for (int v = 1; v < n; v++)
                {
                    sbyte f = fix[v];
                    double c = m_d[v] + pi[v] - (f == Included ? Forced : 0);
                    if (f != Excluded && (k == 0 || v != edges[2 * edgeCount - 1]) && c < bestCost)
                    {
                        best = v;
                        bestCost = c;
                    }
                }
                if (best < 0)
                    return double.PositiveInfinity;
                total += AddEdge(0, best, pi, degree, edges, ref edgeCount);
            }
            for (int i = 0; i < n; i++)
                total -= 2 * pi[i];
            return total;
        }

        private double AddEdge(int a, int b, double[] pi, int[] degree, int[] edges, ref int edgeCount)
        {
            edges[2 * edgeCount] = a;
            edges[2 * edgeCount + 1] = b;
            edgeCount++;
            degree[a]++;
            degree[b]++;
            return m_d[a * m_n + b] + pi[a] + pi[b];
        }

        /// <summary>
        /// Includes edge (u, v); a city with two included edges loses its others, and the edge
        /// joining the two ends of the included path through (u, v) is excluded unless the path
        /// is that edge alone or visits every city. False if the constraints admit no tour.
        /// </summary>
        private bool Include(sbyte[] fix, int u, int v)
        {
            int n = m_n;
            if (fix[u * n + v] == Excluded)
                return false;
            fix[u * n + v] = fix[v * n + u] = Included;
            foreach (int x in new int[] { u, v })
            {
                int count = 0;
                for (int y = 0; y < n; y++)
                    if (fix[x * n + y] == Included)
                        count++;
                for (int y = 0; y < n && count == 2; y++)
                    if (fix[x * n + y] == 0 && !Exclude(fix, x, y))
                        return false;
            }
            int a = u, b = v, length = 2;
            for (int from = v; length <= n; length++)
            {
                int next = NextOnPath(fix, a, from);
                if (next < 0)
                    break;
                from = a;
                a = next;
            }
            for (int from = u; length <= n; length++)
            {
                int next = NextOnPath(fix, b, from);
                if (next < 0)
                    break;
                from = b;
                b = next;
            }
            return length == 2 || length >= n || Exclude(fix, a, b);
        }

        private int NextOnPath(sbyte[] fix, int city, int from)
        {
            for (int y = 0; y < m_n; y++)
                if (y != from && fix[city * m_n + y] == Included)
                    return y;
            return -1;
        }

        /// <summary>Excludes edge (u, v); false if it was included or leaves u or v fewer than two edges.</summary>
        private bool Exclude(sbyte[] fix, int u, int v)
        {
            int n = m_n;
            if (fix[u * n + v] == Included)
                return false;
            fix[u * n + v] = fix[v * n + u] = Excluded;
            foreach (int x in new int[] { u, v })
            {
                int free = 0;
                for (int y = 0; y < n; y++)
                    if (fix[x * n + y] != Excluded)
                        free++;
                if (free < 2)
                    return false;
            }
            return true;
        }

        /// <summary>The cities in order along a 1-tree whose degrees are all 2.</summary>
        private int[] TourOf(int[] edges)
        {
            int n = m_n;
            int[] tour = new int[n];
            bool[] used = new bool[n];
            used[0] = true;
            for (int i = 1; i < n; i++)
                for (int k = 0; k < n; k++)
                {
                    int a = edges[2 * k], b = edges[2 * k + 1];
                    int w = a == tour[i - 1] ? b : b == tour[i - 1] ? a : -1;
                    if (w >= 0 && !used[w])
                    {
                        tour[i] = w;
                        used[w] = true;
                        break;
                    }
                }
            return tour;
        }
    }
}
