/*
 * Edits the document's cities through a bound TspView. Cities are selected by clicking, deleted
 * with the Delete key or a context menu, and can be placed with each left click when that option
 * is on. BindInternal subscribes to the view's click and key events and UnbindInternal removes the
 * same handlers, so the handlers only run while a view is bound. One context menu serves both
 * cities and empty space, and its remove item is present only when the menu opens over a city.
 * Each document change goes through an update scope named after the action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TspLibrary;
using TspLibrary.DocumentModel;


namespace TspApplication.TspViewTools
{
    public class EditTool : TspViewTool
    {
        #region Additional fields

        // Context menu stuff
        private ContextMenuStrip m_cityConextMenuStrip;
        /// <summary>
        /// Kept in a field so it can be removed from the shared menu and re-inserted later.
        /// </summary>
        private ToolStripItem m_removeCityToolStripMenuItem;
        private ToolStripItem m_placeCityToolStripMenuItem;
        /// <summary>
        /// Canvas point of the latest click inside the canvas. CanvasClick fires after CityClick
        /// and WhitespaceClick, so this is set just after the menu opens, and Place City Here then
        /// uses it.
        /// </summary>
        private Point m_clickLocation;
        /// <summary>
        /// False by default, so left clicks select and deselect instead of adding cities.
        /// </summary>
        private bool m_placeCitiesOnClick;

        #endregion

        public EditTool()
            : base()
        {
            // Set up context menu for cities
            m_cityConextMenuStrip = new ContextMenuStrip();
            m_removeCityToolStripMenuItem = m_cityConextMenuStrip.Items.Add("Remove Selected City");
            m_removeCityToolStripMenuItem.Click += new EventHandler(m_removeCityToolStripMenuItem_Click);

            m_placeCityToolStripMenuItem = m_cityConextMenuStrip.Items.Add("Place City Here");
            m_placeCityToolStripMenuItem.Click += new EventHandler(m_placeCityToolStripMenuItem_Click);

            m_placeCitiesOnClick = false;
        }

        protected override void BindInternal()
        {
            View.CityClick += new EventHandler<CityClickEventArgs>(View_CityClick);
            View.WhitespaceClick += new EventHandler<MouseEventArgs>(View_WhitespaceClick);
            View.KeyDown += new KeyEventHandler(View_KeyDown);
            View.CanvasClick += new EventHandler<MouseEventArgs>(View_CanvasClick);
            View.OutsideCanvasClick += new EventHandler<MouseEventArgs>(View_OutsideCanvasClick);
        }

        protected override void UnbindInternal()
        {
            // New delegate instances still remove the handlers, because delegates compare equal by
            // target and method.
            View.CityClick -= new EventHandler<CityClickEventArgs>(View_CityClick);
            View.WhitespaceClick -= new EventHandler<MouseEventArgs>(View_WhitespaceClick);
            View.KeyDown -= new KeyEventHandler(View_KeyDown);
            View.CanvasClick -= new EventHandler<MouseEventArgs>(View_CanvasClick);
            View.OutsideCanvasClick -= new EventHandler<MouseEventArgs>(View_OutsideCanvasClick);
        }

        public bool PlaceCitiesOnClick
        {
            get { return m_placeCitiesOnClick; }
            set { m_placeCitiesOnClick = value; }
        }

        #region Click event code

        /// <summary>
        /// Runs for both city and whitespace clicks inside the canvas; in place mode, a left click
        /// on an existing city also adds a new city at that point.
        /// </summary>
        private void View_CanvasClick(object sender, MouseEventArgs e)
        {
            m_clickLocation = e.Location;

            if (e.Button == MouseButtons.Left)
                if (m_placeCitiesOnClick)
                {
                    using (UpdateScope update = Document.CreateUpdateScope("Add City"))
                    {
                        Document.Cities.Add(new DocumentCity2D(e.X, e.Y));
                        // Complete is reached only if Add returns normally.
                        update.Complete();
                    }
                }
        }

        private void View_CityClick(object sender, CityClickEventArgs e)
        {
            // Finds the clicked city in Document.Cities with == and selects it; in place mode a
            // left click skips the selection.
            if (e.Buttons == MouseButtons.Right || !m_placeCitiesOnClick)
                for (int i = 0; i < Document.Cities.Count; i++)
                    if (Document.Cities[i] == e.City)
                    {
                        if (View.SelectedCityIndex != i)
                        {
                            View.SelectedCityIndex = i;
                        }
                        break;
                    }

            if (e.Buttons == MouseButtons.Right)
            {
                // Inserting at index 0 keeps the remove item above Place City Here.
                if (!m_cityConextMenuStrip.Items.Contains(m_removeCityToolStripMenuItem))
                    m_cityConextMenuStrip.Items.Insert(0, m_removeCityToolStripMenuItem);
                m_cityConextMenuStrip.Show(Control.MousePosition);
            }
        }

        private void View_WhitespaceClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                DeslectCities();

            if (e.Button == MouseButtons.Right)
            {
                // Over empty space nothing is selected to remove, so the item is taken out before
                // the menu is shown.
                if (m_cityConextMenuStrip.Items.Contains(m_removeCityToolStripMenuItem))
                    m_cityConextMenuStrip.Items.Remove(m_removeCityToolStripMenuItem);
                m_cityConextMenuStrip.Show(Control.MousePosition);
            }
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete acts only while a city is selected, so RemoveAt receives a selected
                // index.
                if (View.SelectedCityIndex != -1)
                    RemoveSelectedCity();
            }
        }

        private void View_OutsideCanvasClick(object sender, MouseEventArgs e)
        {
            // A left click outside the map deselects unless place mode is on; every other case,
            // including right clicks, beeps.
            if (!PlaceCitiesOnClick && e.Button == MouseButtons.Left)
                DeslectCities();
            else
                System.Media.SystemSounds.Beep.Play();
        }

        #endregion

        #region Remove Selected City Code

        private void m_removeCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSelectedCity();
        }

        private void DeslectCities()
        {
            if (View.SelectedCityIndex != -1)
            {
                View.SelectedCityIndex = -1;
            }
        }

        /// <summary>
        /// Expects SelectedCityIndex to be set: the Delete key checks it, and the remove menu item
        /// appears only after a right click that selected a city.
        /// </summary>
        private void RemoveSelectedCity()
        {
            using (UpdateScope update = Document.CreateUpdateScope("Remove Selected City"))
            {
                Document.Cities.RemoveAt(View.SelectedCityIndex);
                update.Complete();
            }
        }

        #endregion

        #region Place City Code

        /// <summary>
        /// Adds a city at the stored click point, not at the current mouse position.
        /// </summary>
        private void m_placeCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (UpdateScope update = Document.CreateUpdateScope("Place City"))
            {
                Document.Cities.Add(new DocumentCity2D(m_clickLocation.X, m_clickLocation.Y));
                update.Complete();
            }
        }

        #endregion
    }
}
