using System;

namespace TspLibrary
{
    /// <summary>
    /// An update of a document that ends with Complete, or is rolled back when the scope is
    /// disposed without it.
    /// </summary>
    public class UpdateScope : IDisposable
    {
        private TspDocument m_document;
        private bool m_ended;

        internal UpdateScope(TspDocument document, string title)
        {
            m_document = document;
            m_document.BeginUpdate(title);
        }

        /// <summary>Ends the update, keeping its changes as one step.</summary>
        public void Complete()
        {
            if (!m_ended)
            {
                m_ended = true;
                m_document.EndUpdate();
            }
        }

        public void Dispose()
        {
            if (!m_ended)
            {
                m_ended = true;
                m_document.RollbackUpdate();
            }
        }
    }
}
