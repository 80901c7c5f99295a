using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// Gathers the groups a solver makes while it solves, such as the clusters of each pyramid
    /// level, until a command moves them into a document.
    /// </summary>
    public class IntermediateResults
    {
        private static IntermediateResults s_current = new IntermediateResults();

        private List<DocumentGroup> m_groups = new List<DocumentGroup>();

        public static IntermediateResults Current
        {
            get { return s_current; }
        }

        public void AddGroup(DocumentGroup group)
        {
            m_groups.Add(group);
        }

        /// <summary>Adds the gathered groups to the document, in order, and forgets them.</summary>
        public void MoveGroupsToDocument(TspDocument document)
        {
            document.Groups.AddRange(m_groups);
            m_groups.Clear();
        }
    }
}
