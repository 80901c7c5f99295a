using System;

namespace TspLibrary
{
    /// <summary>
    /// A good tour quickly, to start branch and bound with: nearest neighbour, then 2-opt and
    /// Or-opt moves, then double-bridge kicks that are kept when local search makes them shorter.
    /// Tours are arrays of city indices; d is the distance matrix, row by row.
    /// </summary>
    internal static class LocalSearch
    {
        private const double Epsilon = 1e-10;

        public static int[] FindGoodTour(double[] d, int n, int kickCount, Random random)
        {
            int[] tour = NearestNeighbour(d, n);
            Improve(tour, d, n);
            double length = Length(tour, d, n);
            for (int kick = 0; kick < kickCount && n >= 8; kick++)
            {
                int[] candidate = DoubleBridge(tour, n, random);
                Improve(candidate, d, n);
                double candidateLength = Length(candidate, d, n);
                if (candidateLength < length - Epsilon)
                {
                    tour = candidate;
                    length = candidateLength;
                }
            }
            return tour;
        }

        public static double Length(int[] tour, double[] d, int n)
        {
            double length = 0;
            for (int i = 0; i < n; i++)
                length += d[tour[i] * n + tour[(i + 1) % n]];
            return length;
        }

        /// <summary>Whether some 2-opt move (reversing a stretch of the tour) makes it shorter.</summary>
        public static bool TwoOpt(int[] t, double[] d, int n)
        {
            bool improved = false;
            for (bool again = true; again; )
            {
                again = false;
                for (int i = 0; i < n - 2; i++)
                    for (int j = i + 2; j < n; j++)
                    {
                        int a = t[i], b = t[i + 1], c = t[j], e = t[(j + 1) % n];
                        if (a != e && d[a * n + c] + d[b * n + e] < d[a * n + b] + d[c * n + e] - Epsilon)
                        {
                            Array.Reverse(t, i + 1, j - i);
                            again = improved = true;
                        }
                    }
            }
            return improved;
        }

        private static void Improve(int[] tour, double[] d, int n)
        {
            while (TwoOpt(tour, d, n) | OrOpt(tour, d, n))
            {
            }
        }

        /// <summary>
        /// Moves stretches of one to three cities elsewhere, either way round, while that shortens
        /// the tour.
        /// </summary>
        private static bool OrOpt(int[] t, double[] d, int n)
        {
            bool improved = false;
            for (int length = 1; length <= 3 && length <= n - 3; length++)
                for (int i = 0; i < n; i++)
                {
                    int prev = t[(i + n - 1) % n], first = t[i], last = t[(i + length - 1) % n], next = t[(i + length) % n];
                    double gain = d[prev * n + first] + d[last * n + next] - d[prev * n + next];
                    // rest(j) = t[(i + length + j) % n] walks the tour without the stretch.
                    for (int j = 0; j < n - length - 1; j++)
                    {
                        int p = t[(i + length + j) % n], q = t[(i + length + j + 1) % n];
                        double forward = d[p * n + first] + d[last * n + q] - d[p * n + q];
                        double backward = d[p * n + last] + d[first * n + q] - d[p * n + q];
                        if (Math.Min(forward, backward) < gain - Epsilon)
                        {
                            int[] moved = new int[n];
                            int k = 0;
                            for (int r = 0; r <= j; r++)
                                moved[k++] = t[(i + length + r) % n];
                            for (int s = 0; s < length; s++)
                                moved[k++] = t[(i + (forward <= backward ? s : length - 1 - s)) % n];
                            for (int r = j + 1; r < n - length; r++)
                                moved[k++] = t[(i + length + r) % n];
                            Array.Copy(moved, t, n);
                            improved = true;
                            break;
                        }
                    }
                }
            return improved;
        }

        private static int[] NearestNeighbour(double[] d, int n)
        {
            int[] tour = new int[n];
            bool[] visited = new bool[n];
            visited[0] = true;
            for (int i = 1; i < n; i++)
            {
                int from = tour[i - 1], best = -1;
                for (int c = 0; c < n; c++)
                    if (!visited[c] && (best < 0 || d[from * n + c] < d[from * n + best]))
                        best = c;
                tour[i] = best;
                visited[best] = true;
            }
            return tour;
        }

        /// <summary>Cuts the tour into four stretches A B C D and joins them as A C B D.</summary>
        private static int[] DoubleBridge(int[] t, int n, Random random)
        {
            int a = 1 + random.Next(n - 3);
            int b = a + 1 + random.Next(n - a - 2);
            int c = b + 1 + random.Next(n - b - 1);
            int[] result = new int[n];
            int k = 0;
            for (int i = 0; i < a; i++) result[k++] = t[i];
            for (int i = b; i < c; i++) result[k++] = t[i];
            for (int i = a; i < b; i++) result[k++] = t[i];
            for (int i = c; i < n; i++) result[k++] = t[i];
            return result;
        }
    }
}
