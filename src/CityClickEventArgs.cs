/*
 * Immutable event data that pairs the clicked city with the mouse position and buttons, all set
 * once in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication
{
    public class CityClickEventArgs : EventArgs
    {
        private DocumentCity2D m_city;
        private Point m_mouseLocation;
        private MouseButtons m_buttons;

        public CityClickEventArgs(DocumentCity2D city, Point mouseLocation, MouseButtons buttons)
        {
            m_city = city;
            m_mouseLocation = mouseLocation;
            m_buttons = buttons;
        }

        public DocumentCity2D City
        { get { return m_city; } }

        /// <summary>
        /// TspView passes the raw control coordinate here, not the zoom-adjusted canvas coordinate.
        /// </summary>
        public Point MouseLocation
        { get { return m_mouseLocation; } }

        public MouseButtons Buttons
        { get { return m_buttons; } }
    }
}
