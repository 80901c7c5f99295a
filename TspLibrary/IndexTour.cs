namespace TspLibrary
{
    /// <summary>
    /// A tour given as 0-based indices into a list of cities kept elsewhere.
    /// </summary>
    public class IndexTour
    {
        private int[] m_indices;

        public IndexTour(int[] indices)
        {
            m_indices = indices;
        }

        public int[] Indices
        {
            get { return m_indices; }
        }
    }
}
