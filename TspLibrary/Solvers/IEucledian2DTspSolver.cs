using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Finds a closed tour through points of the plane, distances being Euclidean.
    /// </summary>
    public interface IEucledian2DTspSolver
    {
        /// <summary>
        /// A closed tour that visits every given city once. Throws TspSolverException when the
        /// solver cannot handle the cities.
        /// </summary>
        Tour2D Solve(IList<Point2D> cities);
    }
}
