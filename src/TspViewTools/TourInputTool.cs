/*
 * Lets the user draw a tour by pressing on cities in order, building it in the view's
 * TemporaryPath. Once every city is in the path, pressing the first city closes the loop and asks
 * for confirmation; on yes, the path becomes a tour in the document and TourInputted is raised.
 * The map count shown in the prompt comes from counting .tspx files in ResultsDirectory. Edits to
 * the path are wrapped in BeginUpdate and EndUpdate so the view repaints.
 */
using System;
using System.Windows.Forms;

using TspLibrary;
using TspLibrary.DocumentModel;
using System.Media;
using System.IO;

namespace TspApplication.TspViewTools
{
    public class TourInputTool : TspViewTool
    {
        public event EventHandler TourInputted;
        /// <summary>
        /// Shared across instances and overwritten with the file count each time a tour is closed.
        /// </summary>
        public static int mapNumber = 0;
        private string m_resultsDirectory = Path.Combine("No color maps", "results");

        /// <summary>
        /// The results folder that mapNumber counts; a test run sets the one it saves tours in.
        /// </summary>
        public string ResultsDirectory
        {
            get { return m_resultsDirectory; }
            set { m_resultsDirectory = value; }
        }


        /// <summary>
        /// Creates a new tour-input tool.
        /// </summary>
        public TourInputTool()
            : base()
        {
        }

        /// <summary>
        /// Starts with an empty path so the handlers can read TemporaryPath.Cities without a null
        /// check.
        /// </summary>
        protected override void BindInternal()
        {
            View.CityMouseDown += new EventHandler<CityClickEventArgs>(View_CityMouseDown);
            View.WhitespaceClick += new EventHandler<MouseEventArgs>(View_WhitespaceClick);

            View.BeginUpdate();
            View.TemporaryPath = new Path2D();
            View.EndUpdate();
        }

        protected override void UnbindInternal()
        {
            View.CityMouseDown -= new EventHandler<CityClickEventArgs>(View_CityMouseDown);
            View.WhitespaceClick -= new EventHandler<MouseEventArgs>(View_WhitespaceClick);

            View.BeginUpdate();
            // Clears any half-drawn path when the tool is released.
            View.TemporaryPath = new Path2D();
            View.EndUpdate();
        }

        /// <summary>
        /// Example with cities A, B and C: pressing A, B, C fills the path, and pressing A again
        /// closes it as A, B, C, A. Pressing B or C at that point does nothing, and a city already
        /// in the path is not added again.
        /// </summary>
        private void View_CityMouseDown(object sender, CityClickEventArgs e)
        {
            bool wasTourInputted = false;
            if (e.Buttons == MouseButtons.Left)
            {
                // Check to see if a tour is complete
                if (View.TemporaryPath.Cities.Count == Document.Cities.Count)
                {
                    if (e.City.ToCity2D() == View.TemporaryPath.Cities[0])
                    {
                        View.BeginUpdate();
                        View.TemporaryPath.Cities.Add(e.City.ToCity2D());
                        View.EndUpdate();
                        // This throws if the results folder does not exist; the default is relative
                        // to the current directory.
                        mapNumber= Directory.GetFiles(m_resultsDirectory, "*.tspx").Length;

                        DialogResult result;
                        // Shows mapNumber plus one, so with 4 saved files the prompt reads map 5
                        // out of 30.
                        result = MessageBox.Show("You did map "+  (mapNumber + 1) + " out of 30. Are you satisfied with your answer?", "Tour Complete", 
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No)
                        {
                            // Removes only the closing city, leaving the full path so that
                            // pressing the first city again reopens the prompt.
                            UndoPlaceCity();
                        }
                        else
                        {
                            
                            using (UpdateScope update = Document.CreateUpdateScope("Input Tour"))
                            {
                                // The tour is added to the document before the path is cleared.
                                Document.Tours.Add(new DocumentTour2D("User Tour", false, View.TemporaryPath.ToTour()));
                                update.Complete();
                            }

                            View.TemporaryPath = new Path2D();
                            wasTourInputted = true;
                         }
                    }
                }
                // Add a city to the current tour, implicitly doing nothing if the city
                // was already in the tour
                else if (!View.TemporaryPath.Cities.Contains(e.City.ToCity2D()))
                {
                    View.BeginUpdate();
                    View.TemporaryPath.Cities.Add(e.City.ToCity2D());
                    View.EndUpdate();
                }
            }

            // Raised after the prompt and the document change, so listeners see the new tour and
            // an empty path.
            if (wasTourInputted)
            {
                if (TourInputted != null)
                    TourInputted(this, new EventArgs());
            }
        }

        private void View_WhitespaceClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SystemSounds.Beep.Play();
        }

        public void Restart()
        {
            View.BeginUpdate();
            View.TemporaryPath = new Path2D();
            View.EndUpdate();
        }

        /// <summary>
        /// Requires at least one city in the path; check CanUndoPlaceCity first.
        /// </summary>
        public void UndoPlaceCity()
        {
            View.BeginUpdate();
            View.TemporaryPath.Cities.RemoveAt(View.TemporaryPath.Cities.Count - 1);
            View.EndUpdate();
        }

        public bool CanUndoPlaceCity
        {
            get { return View.TemporaryPath.Cities.Count > 0; }
        }
    }
}
