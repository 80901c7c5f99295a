using System;
using System.Collections.Generic;

namespace TspLibrary
{
    /// <summary>
    /// The undo history of a document: the steps that can be undone and those that can be redone,
    /// each with its title and the document's contents before and after it.
    /// </summary>
    public class UpdateHistory
    {
        /// <summary>One recorded step.</summary>
        internal class Step
        {
            public string Title;
            public TspDocument.State Before;
            public TspDocument.State After;
        }

        // Oldest first; the last entry is the next step to undo.
        private List<Step> m_past = new List<Step>();
        // The last entry is the next step to redo.
        private List<Step> m_future = new List<Step>();

        public int PastCount
        {
            get { return m_past.Count; }
        }

        public int FutureCount
        {
            get { return m_future.Count; }
        }

        /// <summary>The titles of the n most recent steps, the most recent last.</summary>
        public string[] GetPastTitles(int n)
        {
            string[] titles = new string[n];
            for (int i = 0; i < n; i++)
                titles[i] = m_past[m_past.Count - n + i].Title;
            return titles;
        }

        /// <summary>The titles of the next n steps to redo, the next one first.</summary>
        public string[] GetFutureTitles(int n)
        {
            string[] titles = new string[n];
            for (int i = 0; i < n; i++)
                titles[i] = m_future[m_future.Count - 1 - i].Title;
            return titles;
        }

        /// <summary>Records a new step, which drops every step that could be redone.</summary>
        internal void Record(Step step, int maxLength)
        {
            m_future.Clear();
            m_past.Add(step);
            Trim(maxLength);
        }

        /// <summary>Drops the oldest steps past maxLength; -1 keeps them all.</summary>
        internal void Trim(int maxLength)
        {
            if (maxLength >= 0 && m_past.Count > maxLength)
                m_past.RemoveRange(0, m_past.Count - maxLength);
        }

        /// <summary>Moves the most recent step to the redo side and returns it, or null.</summary>
        internal Step Undo()
        {
            return Move(m_past, m_future);
        }

        /// <summary>Moves the next redo step back to the undo side and returns it, or null.</summary>
        internal Step Redo()
        {
            return Move(m_future, m_past);
        }

        internal void Clear()
        {
            m_past.Clear();
            m_future.Clear();
        }

        private static Step Move(List<Step> from, List<Step> to)
        {
            if (from.Count == 0)
                return null;
            Step step = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            to.Add(step);
            return step;
        }
    }
}
