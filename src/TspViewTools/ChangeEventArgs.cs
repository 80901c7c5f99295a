/*
 * Event data holding one string, the title of a change, set once in the constructor and read-only.
 */
using System;
using TspLibrary;

namespace TspApplication.TspViewTools
{
    public class ChangeEventArgs : EventArgs
    {
        private string m_changeTitle;

        public ChangeEventArgs(string changeTitle)
        {
            m_changeTitle = changeTitle;
        }

        public string ChangeTitle
        {
            get { return m_changeTitle; }
        }
    }
}
