namespace TspApplication
{
    /// <summary>
    /// A task that loads a map on which the person draws a tour with the tour input tool.
    /// </summary>
    public class SolveTspProblemTask : TestTask
    {
        internal const string KindName = "Problem";

        private string m_problemFile;

        public SolveTspProblemTask(string problemFile)
        {
            m_problemFile = problemFile;
        }

        /// <summary>
        /// The .tspx map to solve, relative to the folder of the test's files.
        /// </summary>
        public string ProblemFile
        {
            get { return m_problemFile; }
            set { m_problemFile = value; }
        }

        internal override string Kind
        {
            get { return KindName; }
        }

        internal override string File
        {
            get { return ProblemFile; }
            set { ProblemFile = value; }
        }
    }
}
