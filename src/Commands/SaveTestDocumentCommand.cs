/*
 * Saves a TestForm's document, asking for a path when saveAs is set or the form has no FilePath
 * yet, and otherwise reusing the stored path. FilePath is updated only after Save returns, so a
 * save that throws leaves it unchanged.
 */
using System.Windows.Forms;

namespace TspApplication.Commands
{
    class SaveTestDocumentCommand : GlobalCommand
    {
        #region Constructor(s)
        public SaveTestDocumentCommand(TestForm testForm, bool saveAs)
        {
            m_testForm = testForm;
            m_saveAs = saveAs;
        }
        #endregion Constructor(s)

        #region Public API
        public override string Title
        {
            get
            {
                return "Save Test Document As";
            }
        }
        #endregion Public API

        #region Private implementation
        protected override void InternalExecute()
        {
            string path;

            if (m_saveAs || m_testForm.FilePath == null)
            {
                using (SaveFileDialog dialog = Dialogs.FileDialogFactory.CreateSaveTestDocumentDialog())
                {
                    // Cancelling returns quietly, without saving and without changing FilePath.
                    if (dialog.ShowDialog(MainForm) != DialogResult.OK)
                        return;

                    path = dialog.FileName;
                }
            }
            else
            {
                path = m_testForm.FilePath;
            }

            m_testForm.Document.Save(path);
            m_testForm.FilePath = path;
        }

        TestForm m_testForm;
        bool m_saveAs;
        #endregion Private implementation
    }
}
