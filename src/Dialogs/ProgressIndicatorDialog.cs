using System;
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// The modal "please wait" dialog of a long task. It offers Cancel (DialogResult.Cancel) only
    /// when the task may be cancelled; otherwise the user cannot close it, only code can
    /// (ForceClose, or DialogResult = OK).
    /// </summary>
    public partial class ProgressIndicatorDialog : Form
    {
        private bool m_allowCancel;
        private bool m_forceClose;

        public ProgressIndicatorDialog(string taskName, bool allowCancel)
        {
            InitializeComponent();
            Text = taskName;
            taskLabel.Text = taskName + "...";
            m_allowCancel = allowCancel;
            cancelButton.Visible = allowCancel;
            ControlBox = allowCancel;
        }

        /// <summary>
        /// Closes the dialog from code, whatever the user may do.
        /// </summary>
        public void ForceClose()
        {
            m_forceClose = true;
            Close();
        }

        private void ProgressIndicatorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A task that cannot be cancelled keeps its dialog until it ends: ForceClose, or
            // DialogResult set to OK, whose setter Mono turns into this event at once (a refusal
            // would reset it to None).
            if (!m_allowCancel && !m_forceClose && DialogResult != DialogResult.OK)
                e.Cancel = true;
        }
    }
}
