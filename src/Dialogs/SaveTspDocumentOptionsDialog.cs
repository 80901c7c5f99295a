using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Asks which parts of a TSP document Save As (Advanced) writes: the cities, the tours or both.
    /// Both are ticked to begin with.
    /// </summary>
    public partial class SaveTspDocumentOptionsDialog : Form
    {
        public SaveTspDocumentOptionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>Whether the cities are saved.</summary>
        public bool SaveCities
        {
            get { return saveCitiesCheckBox.Checked; }
            set { saveCitiesCheckBox.Checked = value; }
        }

        /// <summary>Whether the tours are saved.</summary>
        public bool SaveTours
        {
            get { return saveToursCheckBox.Checked; }
            set { saveToursCheckBox.Checked = value; }
        }
    }
}
