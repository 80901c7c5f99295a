using System;
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Asks for the range of cluster counts a k-means calculation tries. OK is refused with a
    /// message while the maximum is below the minimum.
    /// </summary>
    public partial class KMeansCalculationOptionsDialog : Form
    {
        public KMeansCalculationOptionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>The fewest clusters to try, 1 to 1000; 2 unless set.</summary>
        public int MinClusterCount
        {
            get { return (int)minClusterCountUpDown.Value; }
            set { minClusterCountUpDown.Value = value; }
        }

        /// <summary>The most clusters to try, 1 to 1000; 5 unless set.</summary>
        public int MaxClusterCount
        {
            get { return (int)maxClusterCountUpDown.Value; }
            set { maxClusterCountUpDown.Value = value; }
        }

        /// <summary>
        /// okButton has no DialogResult of its own, so the form stays open until the range is valid.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (MaxClusterCount < MinClusterCount)
            {
                MessageBox.Show("The maximum cluster count must not be below the minimum cluster count.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
