/*
 * Imports TSPLIB problem and tour files into the document of a given TspForm, taking paths either
 * from the constructor or from a multi-select open dialog. The paths are sorted so .tsp files come
 * first, then each file is loaded inside one update scope named after Title. Problem cities are
 * appended to the document's city list, and tours are built against the whole current city list.
 * An unknown extension shows an error and throws CommandAbortedException, so Complete is never
 * called on the scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TspLibrary;
using TspLibrary.Storage;

namespace TspApplication.Commands
{
    class ImportIntoTspDocumentCommand : GlobalCommand
    {
        #region Constructor(s)
        /// <summary>
        /// No file list is stored here, so running the command asks the user for files.
        /// </summary>
        public ImportIntoTspDocumentCommand(TspForm tspForm)
        {
            m_tspForm = tspForm;
        }

        public ImportIntoTspDocumentCommand(TspForm tspForm, IEnumerable<string> files)
        {
            m_tspForm = tspForm;
            m_files = files;
        }
        #endregion Constructor(s)

        #region Public API
        public override string Title
        {
            get
            {
                return "Import";
            }
        }
        #endregion Public API

        #region Private implementation
        protected override void InternalExecute()
        {
            List<string> files;
            if (m_files == null)
            {
                using (OpenFileDialog dialog = Dialogs.FileDialogFactory.CreateImportIntoTspDocumentDialog())
                {
                    dialog.Multiselect = true;
                    if (dialog.ShowDialog(MainForm) != DialogResult.OK)
                        return;

                    files = new List<string>(dialog.FileNames);
                }
            }
            else
            {
                // The caller's sequence is copied into a new list, so the sort below does not
                // reorder it.
                files = new List<string>(m_files);
            }

            // We want to import TSP problems before imported tours, because TOUR files depend on sizes from corresponding TSP files.
            files.Sort((string path1, string path2) =>
            {
                // The comparer ranks .tsp before every other extension. Two .tsp paths, or two
                // non-.tsp paths, compare equal, and List.Sort is not stable, so order within each
                // group may change.
                bool isTsp1 = Path.GetExtension(path1).ToLowerInvariant() == ".tsp";
                bool isTsp2 = Path.GetExtension(path2).ToLowerInvariant() == ".tsp";
                if (isTsp1 && !isTsp2)
                    return -1;
                if (!isTsp1 && isTsp2)
                    return 1;
                return 0;
            });

            using (UpdateScope updateScope = m_tspForm.View.Document.CreateUpdateScope(Title))
            {
                foreach (string filePath in files)
                {
                    string extension = Path.GetExtension(filePath).ToLowerInvariant();
                    if (extension == ".tsp")
                    {
                        Map2D mapFromTSP = StorageFileManager.LoadTsplibProblem(filePath, m_tspForm.View.Document.MapSize);
                        List<DocumentCity2D> newCities = new List<DocumentCity2D>();
                        // Each city is wrapped and appended after the existing cities, so cities
                        // already in the document keep their indices.
                        foreach (Point2D city in mapFromTSP.Cities)
                            newCities.Add(new DocumentCity2D(city));
                        m_tspForm.View.Document.Cities.AddRange(newCities);
                    }
                    else if (extension == ".tour")
                    {
                        IndexTour indexTour = StorageFileManager.LoadTsplibTour(filePath);
                        // Tour indices are resolved against every city in the document at this
                        // moment, including cities added by earlier .tsp files in this loop.
                        Tour2D tour = new Tour2D(m_tspForm.View.Document.Cities.ToCity2DList(), indexTour.Indices);
                        m_tspForm.View.Document.Tours.Add(new DocumentTour2D("TSPLIB Tour", false, tour));
                    }
                    else
                    {
                        MessageBox.Show(
                            "Unrecognized file extension \"" + extension + "\" of file " + filePath + ".",
                            "Invalid Import File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Cities and tours already added by earlier files in this loop stay inside
                        // a scope that is never completed.
                        throw new CommandAbortedException();
                    }
                }

                // Reached only when every file had a .tsp or .tour extension.
                updateScope.Complete();
            }
        }

        TspForm m_tspForm;
        /// <summary>
        /// Null means InternalExecute shows the open dialog.
        /// </summary>
        IEnumerable<string> m_files = null;
        #endregion Private implementation
    }
}
