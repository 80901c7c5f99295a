/*
 * A group element whose name and visibility changes are reported to the holding document, and
 * whose children belong to the same document. Setting Document on a group passes it to the child
 * collection, which passes it to each child, so elements nested at any depth report their changes.
 * Clone copies deeply: every child is cloned, and the copy and its children belong to no document.
 */
using TspLibrary.DocumentModel;

namespace TspLibrary
{
    /// <summary>
    /// A named group of elements, such as the clusters of one pyramid level, shown and hidden as
    /// one. Groups may hold groups.
    /// </summary>
    public class DocumentGroup : DocumentElement
    {
        private string m_name;
        private bool m_visible = true;
        private DocumentElementCollection<DocumentElement> m_children = new DocumentElementCollection<DocumentElement>();

        public DocumentGroup(string name)
        {
            m_name = name;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; OnChanged(); }
        }

        public DocumentElementCollection<DocumentElement> Children
        {
            get { return m_children; }
        }

        internal override TspDocument Document
        {
            get { return base.Document; }
            set
            {
                base.Document = value;
                // Without this, children added while the group was outside a document would keep a
                // null document, and their changes would go unreported.
                m_children.Document = value;
            }
        }

        internal override DocumentElement Clone()
        {
            DocumentGroup copy = new DocumentGroup(m_name);
            copy.m_visible = m_visible;
            foreach (DocumentElement child in m_children)
                copy.m_children.Add(child.Clone());
            return copy;
        }
    }
}
