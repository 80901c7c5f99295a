using System;

namespace TspLibrary
{
    /// <summary>
    /// Thrown by a solver that cannot solve the problem it was given; the message says why and is
    /// meant for the user.
    /// </summary>
    public class TspSolverException : Exception
    {
        public TspSolverException(string message)
            : base(message)
        {
        }
    }
}
