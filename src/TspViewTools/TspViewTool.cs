using TspLibrary;

namespace TspApplication.TspViewTools
{
    /// <summary>
    /// A tool is bound to at most one view at a time. Each derived class must undo in
    /// UnbindInternal exactly what BindInternal did.
    /// </summary>
    public abstract class TspViewTool
    {
        private TspView m_view;

        /// <summary>Causes the derived class to install itself in the given view.</summary>
        protected abstract void BindInternal();
        /// <summary>Causes the derived class to uninstall itself from its bound view.</summary>
        protected abstract void UnbindInternal();

        /// <summary>Gets a reference to the bound view.</summary>
        protected TspView View
        {
            get { return m_view; }
        }

        /// <summary>Implements the common case of obtaining the document from the view.</summary>
        protected TspLibrary.TspDocument Document
        {
            get { return View.Document; }
        }

        /// <summary>Initializes an instance of TspViewTool.</summary>
        public TspViewTool()
        {
            m_view = null;
        }

        /// <summary>Binds this tool to the given view such that it responds to input
        /// to the given view.
        /// </summary>
        /// <param name="view">The view.</param>
        public void BindTo(TspView view)
        {
            // The view must be set before BindInternal runs, because the derived classes use View
            // inside it.
            m_view = view;
            BindInternal();
        }

        /// <summary>Unbinds this tool from its bound view.</summary>
        public void Unbind()
        {
            // UnbindInternal runs while View is still set, so the derived class can remove its
            // handlers. Calling Unbind on a tool that was never bound fails.
            UnbindInternal();
            m_view = null;
        }
    }
}
