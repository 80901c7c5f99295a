using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TspLibrary.DocumentModel
{
    /// <summary>
    /// A list of document elements that tells its document of every insertion and removal.
    /// </summary>
    public class DocumentElementCollection<T> : Collection<T> where T : DocumentElement
    {
        private TspDocument m_document;

        /// <summary>
        /// The document the elements belong to. Setting it hands it on to every element.
        /// </summary>
        internal TspDocument Document
        {
            get { return m_document; }
            set
            {
                m_document = value;
                foreach (T item in this)
                    item.Document = value;
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Document = m_document;
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Document = null;
            base.SetItem(index, item);
            item.Document = m_document;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Document = null;
            base.RemoveItem(index);
            OnRemoved(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            // Removed last to first, so each index reported is still valid when it is reported.
            for (int i = Count - 1; i >= 0; i--)
            {
                this[i].Document = null;
                base.RemoveItem(i);
                OnRemoved(i);
            }
            OnChanged();
        }

        /// <summary>Called after the element at index has been removed.</summary>
        protected virtual void OnRemoved(int index)
        {
        }

        private void OnChanged()
        {
            if (m_document != null)
                m_document.OnContentChanged();
        }
    }
}
