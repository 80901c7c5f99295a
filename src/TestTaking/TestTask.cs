namespace TspApplication
{
    /// <summary>
    /// One step of a test that a person takes. Each task names one file, relative to the folder of
    /// the test's files.
    /// </summary>
    public abstract class TestTask
    {
        /// <summary>
        /// Makes a task of the given kind; null when the kind is unknown.
        /// </summary>
        internal static TestTask Create(string kind, string file)
        {
            if (kind == OkCancelBoxTask.KindName)
                return new OkCancelBoxTask(file);
            if (kind == SolveTspProblemTask.KindName)
                return new SolveTspProblemTask(file);
            return null;
        }

        /// <summary>
        /// The word that names this kind of task in a test file.
        /// </summary>
        internal abstract string Kind { get; }

        /// <summary>
        /// The task's file, relative to the folder of the test's files.
        /// </summary>
        internal abstract string File { get; set; }
    }
}
