namespace TspLibrary.DocumentModel
{
    /// <summary>
    /// Base of everything a TspDocument holds: cities, tours, shapes and groups. An element
    /// reports each change of its properties to the document that holds it, so the change is
    /// shown and recorded like any other.
    /// </summary>
    public abstract class DocumentElement
    {
        private TspDocument m_document;

        /// <summary>The document that holds this element, or null.</summary>
        internal virtual TspDocument Document
        {
            get { return m_document; }
            set { m_document = value; }
        }

        /// <summary>Tells the holding document that this element changed.</summary>
        protected void OnChanged()
        {
            if (m_document != null)
                m_document.OnContentChanged();
        }

        /// <summary>A copy of this element that belongs to no document.</summary>
        internal abstract DocumentElement Clone();
    }
}
