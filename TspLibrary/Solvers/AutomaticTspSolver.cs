using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Finds a proven shortest tour, choosing the exact method by the number of cities: dynamic
    /// programming for a few, branch and bound for more. Refuses more than MaxCityCount cities.
    /// </summary>
    public class AutomaticTspSolver : IEucledian2DTspSolver
    {
        /// <summary>The most cities Solve accepts.</summary>
        public const int MaxCityCount = 100;

        /// <summary>Up to this many cities, dynamic programming is faster than branch and bound.</summary>
        private const int DynamicProgrammingLimit = 12;

        public Tour2D Solve(IList<Point2D> cities)
        {
            if (cities.Count > MaxCityCount)
                throw new TspSolverException(string.Format(
                    "The optimal tour cannot be calculated for {0} cities: proving a tour shortest takes too long for more than {1} cities.",
                    cities.Count, MaxCityCount));
            if (cities.Count <= DynamicProgrammingLimit)
                return new DynamicProgrammingTspSolver().Solve(cities);
            return new BranchAndBoundTspSolver().Solve(cities);
        }
    }
}
