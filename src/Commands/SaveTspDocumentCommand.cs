/*
 * Saves a TspForm's document in up to two prompting steps: an optional choice of which parts to
 * write, then a file path when saveAs is set or the form has no FileName. Cancelling either dialog
 * throws CommandAbortedException instead of returning. After Save returns, the form keeps the
 * chosen path and the document is marked as unmodified.
 */
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Commands
{
    class SaveTspDocumentCommand : GlobalCommand
    {
        #region Constructor(s)
        public SaveTspDocumentCommand(TspForm tspForm, bool saveAs, bool promptForOptions)
        {
            m_tspForm = tspForm;
            m_saveAs = saveAs;
            m_promptForOptions = promptForOptions;
        }
        #endregion Constructor(s)

        #region Public API
        public override string Title
        {
            get
            {
                return "Save TSP Document As";
            }
        }
        #endregion Public API

        #region Private implementation
        protected override void InternalExecute()
        {
            string path;

            TspDocumentParts parts;
            if (m_promptForOptions)
            {
                using (Dialogs.SaveTspDocumentOptionsDialog dialog = new Dialogs.SaveTspDocumentOptionsDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        throw new CommandAbortedException();

                    // The flags are combined with bitwise OR. Cities alone gives Cities, both
                    // boxes give Cities|Tours, and neither gives 0, which is still passed to Save.
                    parts = (dialog.SaveCities ? TspDocumentParts.Cities : 0) |
                            (dialog.SaveTours ? TspDocumentParts.Tours : 0);
                }
            }
            else
            {
                // Without the options prompt, every part is written.
                parts = TspDocumentParts.All;
            }

            if (m_saveAs || m_tspForm.FileName == null)
            {
                using (SaveFileDialog dialog = Dialogs.FileDialogFactory.CreateSaveTspDocumentDialog())
                {
                    if (dialog.ShowDialog(MainForm) != DialogResult.OK)
                        throw new CommandAbortedException();

                    path = dialog.FileName;
                }
            }
            else
            {
                path = m_tspForm.FileName;
            }

            // The second argument is always true here.
            m_tspForm.View.Document.Save(path, true, parts);
            m_tspForm.FileName = path;
            // This is cleared only after Save returns, so a save that throws leaves the document
            // marked as modified.
            m_tspForm.View.Document.Modified = false;
        }

        TspForm m_tspForm;
        bool m_saveAs;
        bool m_promptForOptions;
        #endregion Private implementation
    }
}
