using System;
using System.Windows.Forms;

namespace TspApplication
{
    /// <summary>
    /// A generic Form which is intended to be used as an MDI child, which holds all the
    /// information necessary to display it in the context of a larger application.
    /// </summary>
    public partial class MdiChildForm: Form
    {
        public MdiChildForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null means this child has no such strip, panel or status bar, so hosts must check for
        /// null.
        /// </summary>
        public virtual ToolStrip MainToolStrip {
            get { return null; }
        }

        public virtual ToolStrip SpecialPurposeToolStrip {
            get { return null; }
        }

        public virtual Panel SidebarPanel {
            get { return null; }
        }

        public virtual StatusStrip StatusStrip {
            get { return null; }
        }

        /// <summary>
        /// Returns null and ignores sets unless overridden.
        /// </summary>
        public virtual string Title {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The print members do nothing unless overridden.
        /// </summary>
        public virtual void Print() { }

        public virtual void QuickPrint() { }

        public virtual void PrintPreview() { }

        public virtual void PageSetup() { }

        private void MdiChildForm_Load(object sender, EventArgs e)
        {

        }

    }
}
