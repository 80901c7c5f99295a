/*
 * Opens documents in new child forms of MainForm, using paths given to the constructor or chosen
 * in a multi-select open dialog. Paths ending in .txt, in any case, go to CreateTestForm, and
 * every other path goes to CreateTspForm, in the order given.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Commands
{
    class OpenFilesCommand : GlobalCommand
    {
        #region Constructor(s)
        public OpenFilesCommand()
        {
            m_files = null;
        }

        public OpenFilesCommand(IEnumerable<string> files)
        {
            m_files = files;
        }
        #endregion Constructor(s)

        #region Public API
        public override string Title
        {
            get
            {
                return "Open TSP Document";
            }
        }
        #endregion Public API

        #region Private implementation
        protected override void InternalExecute()
        {
            IEnumerable<string> files;
            if (m_files == null)
            {
                using (OpenFileDialog dialog = Dialogs.FileDialogFactory.CreateOpenAnyDocumentDialog())
                {
                    dialog.Multiselect = true;
                    // Cancelling the dialog simply returns without throwing, and no form is
                    // created.
                    if (dialog.ShowDialog(MainForm) != DialogResult.OK) return;
                    files = dialog.FileNames;
                }
            }
            else
            {
                files = m_files;
            }

            foreach (string filePath in files)
            {
                // A file with no extension, or any extension other than .txt, is opened as a TSP
                // document.
                if (Path.GetExtension(filePath).ToLower() == ".txt")
                    MainForm.CreateTestForm(filePath);
                else
                    MainForm.CreateTspForm(filePath);
            }
        }
        #endregion Private implementation

        private IEnumerable<string> m_files;
    }
}
