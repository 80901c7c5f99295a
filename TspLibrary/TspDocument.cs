using System;
using System.Collections.Generic;
using System.Drawing;
using TspLibrary.DocumentModel;
using TspLibrary.Storage;

namespace TspLibrary
{
    /// <summary>
    /// A map of cities with the tours, shapes and groups drawn on it, and an undo history of the
    /// updates made to it.
    /// </summary>
    public class TspDocument
    {
        private Size2D m_mapSize = new Size2D(512, 512);
        private Bitmap m_image;
        private bool m_citiesVisible = true;
        private bool m_shapesVisible = true;
        private bool m_modified;
        private DocumentCity2DCollection m_cities = new DocumentCity2DCollection();
        private DocumentElementCollection<DocumentTour2D> m_tours = new DocumentElementCollection<DocumentTour2D>();
        private DocumentElementCollection<DocumentGroup> m_groups = new DocumentElementCollection<DocumentGroup>();
        private DocumentElementCollection<DocumentRectangle> m_rectangles = new DocumentElementCollection<DocumentRectangle>();
        private DocumentElementCollection<DocumentLineSegment> m_lineSegments = new DocumentElementCollection<DocumentLineSegment>();

        private UpdateHistory m_updates = new UpdateHistory();
        private int m_maxUpdateHistoryLength = 100;
        // One entry for each open update, innermost last: the contents when it began and the
        // change count then.
        private List<State> m_openUpdates = new List<State>();
        private List<int> m_openUpdateChangeCounts = new List<int>();
        private string m_openUpdateTitle;
        // The change count at the start of the update just popped.
        private int m_openUpdateChangeCount;
        private int m_changeCount;
        // True while contents are replaced wholesale, so the single changes are not reported.
        private bool m_replacing;

        public event EventHandler Changed;
        public event EventHandler<CityEventArgs> CityRemoved;
        /// <summary>Raised when the contents were replaced: Load, Clear, undo, redo, rollback.</summary>
        public event EventHandler Reloaded;
        public event EventHandler Resized;
        public event EventHandler UpdatesChanged;

        public TspDocument()
        {
            m_cities.Document = this;
            m_tours.Document = this;
            m_groups.Document = this;
            m_rectangles.Document = this;
            m_lineSegments.Document = this;
        }

        #region Contents

        public Size2D MapSize
        {
            get { return m_mapSize; }
            set
            {
                if (m_mapSize == value)
                    return;
                m_mapSize = value;
                OnContentChanged();
                Raise(Resized);
            }
        }

        /// <summary>The background image, drawn over the whole map; null for none.</summary>
        public Bitmap Image
        {
            get { return m_image; }
            set { m_image = value; OnContentChanged(); }
        }

        public DocumentCity2DCollection Cities
        {
            get { return m_cities; }
        }

        public DocumentElementCollection<DocumentTour2D> Tours
        {
            get { return m_tours; }
        }

        public DocumentElementCollection<DocumentGroup> Groups
        {
            get { return m_groups; }
        }

        public DocumentElementCollection<DocumentRectangle> Rectangles
        {
            get { return m_rectangles; }
        }

        public DocumentElementCollection<DocumentLineSegment> LineSegments
        {
            get { return m_lineSegments; }
        }

        public bool CitiesVisible
        {
            get { return m_citiesVisible; }
            set { m_citiesVisible = value; OnContentChanged(); }
        }

        public bool ShapesVisible
        {
            get { return m_shapesVisible; }
            set { m_shapesVisible = value; OnContentChanged(); }
        }

        /// <summary>True after any change; false after Load, or when set so by a save.</summary>
        public bool Modified
        {
            get { return m_modified; }
            set { m_modified = value; }
        }

        /// <summary>The cities and the map size.</summary>
        public Map2D GetMap()
        {
            return new Map2D(m_cities.ToCity2DList(), m_mapSize);
        }

        /// <summary>Removes everything the document holds; the map size stays.</summary>
        public void Clear()
        {
            State empty = new State();
            empty.MapSize = m_mapSize;
            Replace(empty);
            OnContentChanged();
        }

        /// <summary>Removes the rectangles and the line segments.</summary>
        public void ClearShapes()
        {
            m_replacing = true;
            m_rectangles.Clear();
            m_lineSegments.Clear();
            m_replacing = false;
            OnContentChanged();
        }

        #endregion

        #region Files

        /// <summary>
        /// Replaces the contents with those of a .tspx, .MapXml or .TourXml file and forgets the
        /// undo history.
        /// </summary>
        public void Load(string fileName)
        {
            State state = TspDocumentFile.Read(fileName);
            if (!Replace(state))
                Raise(Resized);
            m_updates.Clear();
            m_modified = false;
            Raise(UpdatesChanged);
        }

        /// <summary>Writes the parts to the file, replacing any file there.</summary>
        public void Save(string fileName, TspDocumentParts parts)
        {
            Save(fileName, true, parts);
        }

        /// <summary>
        /// Writes the parts to the file: a .MapXml file gets the map size and the cities, any
        /// other file the .tspx format. When overwrite is false, an existing file is not replaced
        /// and an IOException is thrown.
        /// </summary>
        public void Save(string fileName, bool overwrite, TspDocumentParts parts)
        {
            if (!overwrite && System.IO.File.Exists(fileName))
                throw new System.IO.IOException("The file " + fileName + " already exists.");
            TspDocumentFile.Write(fileName, Capture(), parts);
        }

        #endregion

        #region Updates

        public UpdateHistory Updates
        {
            get { return m_updates; }
        }

        /// <summary>How many steps the history keeps; -1 keeps them all.</summary>
        public int MaxUpdateHistoryLength
        {
            get { return m_maxUpdateHistoryLength; }
            set
            {
                m_maxUpdateHistoryLength = value;
                m_updates.Trim(value);
                Raise(UpdatesChanged);
            }
        }

        /// <summary>
        /// Opens an update: the changes until the matching EndUpdate make one step under the
        /// title. An update opened inside another is part of the outer one.
        /// </summary>
        public void BeginUpdate(string title)
        {
            if (m_openUpdates.Count == 0)
                m_openUpdateTitle = title;
            m_openUpdates.Add(Capture());
            m_openUpdateChangeCounts.Add(m_changeCount);
        }

        /// <summary>
        /// Closes the innermost update. Closing the outermost one records its step, if anything
        /// changed, and drops the steps that could be redone.
        /// </summary>
        public void EndUpdate()
        {
            if (m_openUpdates.Count == 0)
                return;
            State before = PopOpenUpdate();
            if (m_openUpdates.Count == 0 && m_changeCount != m_openUpdateChangeCount)
            {
                UpdateHistory.Step step = new UpdateHistory.Step();
                step.Title = m_openUpdateTitle;
                step.Before = before;
                step.After = Capture();
                m_updates.Record(step, m_maxUpdateHistoryLength);
                Raise(UpdatesChanged);
            }
        }

        /// <summary>
        /// Closes the innermost update and puts back the contents it began with, recording
        /// nothing. Does nothing when no update is open.
        /// </summary>
        public void RollbackUpdate()
        {
            if (m_openUpdates.Count == 0)
                return;
            State before = PopOpenUpdate();
            if (m_changeCount != m_openUpdateChangeCount)
                Replace(before);
        }

        public UpdateScope CreateUpdateScope(string title)
        {
            return new UpdateScope(this, title);
        }

        /// <summary>Undoes the n most recent steps, or as many as there are.</summary>
        public void UndoUpdates(int n)
        {
            for (int i = 0; i < n; i++)
            {
                UpdateHistory.Step step = m_updates.Undo();
                if (step == null)
                    break;
                Replace(step.Before);
            }
            Raise(UpdatesChanged);
        }

        /// <summary>Redoes the next n undone steps, or as many as there are.</summary>
        public void RedoUpdates(int n)
        {
            for (int i = 0; i < n; i++)
            {
                UpdateHistory.Step step = m_updates.Redo();
                if (step == null)
                    break;
                Replace(step.After);
            }
            Raise(UpdatesChanged);
        }

        private State PopOpenUpdate()
        {
            int last = m_openUpdates.Count - 1;
            State state = m_openUpdates[last];
            m_openUpdateChangeCount = m_openUpdateChangeCounts[last];
            m_openUpdates.RemoveAt(last);
            m_openUpdateChangeCounts.RemoveAt(last);
            return state;
        }

        #endregion

        #region Change notification and states

        /// <summary>Called by the collections and elements on every change.</summary>
        internal void OnContentChanged()
        {
            if (m_replacing)
                return;
            m_changeCount++;
            m_modified = true;
            Raise(Changed);
        }

        internal void OnCityRemoved(int index)
        {
            if (!m_replacing && CityRemoved != null)
                CityRemoved(this, new CityEventArgs(index));
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A copy of everything a document holds, as kept by the undo history and read from files.
        /// </summary>
        internal class State
        {
            public Size2D MapSize = new Size2D(512, 512);
            public Bitmap Image;
            public bool CitiesVisible = true;
            public bool ShapesVisible = true;
            public List<DocumentCity2D> Cities = new List<DocumentCity2D>();
            public List<DocumentTour2D> Tours = new List<DocumentTour2D>();
            public List<DocumentGroup> Groups = new List<DocumentGroup>();
            public List<DocumentRectangle> Rectangles = new List<DocumentRectangle>();
            public List<DocumentLineSegment> LineSegments = new List<DocumentLineSegment>();
        }

        private State Capture()
        {
            State state = new State();
            state.MapSize = m_mapSize;
            state.Image = m_image;
            state.CitiesVisible = m_citiesVisible;
            state.ShapesVisible = m_shapesVisible;
            CopyElements(m_cities, state.Cities);
            CopyElements(m_tours, state.Tours);
            CopyElements(m_groups, state.Groups);
            CopyElements(m_rectangles, state.Rectangles);
            CopyElements(m_lineSegments, state.LineSegments);
            return state;
        }

        /// <summary>
        /// Puts copies of the state's contents in place of the document's, then raises Reloaded,
        /// Resized when the size changed, and Changed. Returns whether the size changed.
        /// </summary>
        private bool Replace(State state)
        {
            bool resized = m_mapSize != state.MapSize;
            m_replacing = true;
            m_mapSize = state.MapSize;
            m_image = state.Image;
            m_citiesVisible = state.CitiesVisible;
            m_shapesVisible = state.ShapesVisible;
            m_cities.Clear();
            m_tours.Clear();
            m_groups.Clear();
            m_rectangles.Clear();
            m_lineSegments.Clear();
            CopyElements(state.Cities, m_cities);
            CopyElements(state.Tours, m_tours);
            CopyElements(state.Groups, m_groups);
            CopyElements(state.Rectangles, m_rectangles);
            CopyElements(state.LineSegments, m_lineSegments);
            m_replacing = false;
            m_modified = true;
            Raise(Reloaded);
            if (resized)
                Raise(Resized);
            Raise(Changed);
            return resized;
        }

        private static void CopyElements<T>(IEnumerable<T> from, ICollection<T> to) where T : DocumentElement
        {
            foreach (T element in from)
                to.Add((T)element.Clone());
        }

        #endregion
    }
}
