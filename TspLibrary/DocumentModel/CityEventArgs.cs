using System;

namespace TspLibrary.DocumentModel
{
    /// <summary>
    /// Names a city by its index in the document's city list.
    /// </summary>
    public class CityEventArgs : EventArgs
    {
        private int m_cityIndex;

        public CityEventArgs(int cityIndex)
        {
            m_cityIndex = cityIndex;
        }

        public int CityIndex
        {
            get { return m_cityIndex; }
        }
    }
}
