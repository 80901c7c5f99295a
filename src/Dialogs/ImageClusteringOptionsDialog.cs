using System;
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Asks how many clusters to look for and how many pixels the map is sampled into.
    /// </summary>
    public partial class ImageClusteringOptionsDialog : Form
    {
        public ImageClusteringOptionsDialog()
        {
            InitializeComponent();
        }

        public int MinClusterCount
        {
            get { return (int)minClusterCountUpDown.Value; }
            set { minClusterCountUpDown.Value = value; }
        }

        public int MaxClusterCount
        {
            get { return (int)maxClusterCountUpDown.Value; }
            set { maxClusterCountUpDown.Value = value; }
        }

        /// <summary>The pixels across the map's width.</summary>
        public int HorizontalPixelCount
        {
            get { return (int)horizontalPixelCountUpDown.Value; }
            set { horizontalPixelCountUpDown.Value = value; }
        }

        /// <summary>The pixels down the map's height.</summary>
        public int VerticalPixelCount
        {
            get { return (int)verticalPixelCountUpDown.Value; }
            set { verticalPixelCountUpDown.Value = value; }
        }

        /// <summary>The dialog stays open while the smallest cluster count is above the largest.</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (MinClusterCount > MaxClusterCount)
            {
                MessageBox.Show("The smallest cluster count must not be above the largest.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
