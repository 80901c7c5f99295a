using System;
using System.IO;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Compares collected tours with optimal ones: for each .tspx file of a chosen folder, lists
    /// its tour's length, the optimal length of the tour's cities and the tour's error over it.
    /// </summary>
    public partial class AnalyzerDialog : Form
    {
        public AnalyzerDialog()
        {
            InitializeComponent();
        }

        private void folderPathBrowse_PathChanged(object sender, EventArgs e)
        {
            Analyze();
        }

        private void analyzeButton_Click(object sender, EventArgs e)
        {
            Analyze();
        }

        /// <summary>
        /// Lists one row for each .tspx file of the folder, in name order.
        /// </summary>
        private void Analyze()
        {
            resultsListView.Items.Clear();
            if (!Directory.Exists(folderPathBrowse.Path))
                return;
            string[] files = Directory.GetFiles(folderPathBrowse.Path, "*.tspx");
            Array.Sort(files, StringComparer.Ordinal);
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (string file in files)
                    resultsListView.Items.Add(new ListViewItem(AnalyzeFile(file)));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The row of one file: its name, then either the tour's length, the optimal length and the
        /// error in percent, or a message saying why there is nothing to compare. The tour compared
        /// is the document's last one, the one a collected tour file holds.
        /// </summary>
        private static string[] AnalyzeFile(string file)
        {
            string name = Path.GetFileName(file);
            try
            {
                TspDocument document = new TspDocument();
                document.Load(file);
                if (document.Tours.Count == 0)
                    return new string[] { name, "The file holds no tour." };
                Tour2D tour = document.Tours[document.Tours.Count - 1].ToTour2D();
                double optimalLength = new AutomaticTspSolver().Solve(tour.Cities).Length;
                return new string[] { name, tour.Length.ToString("0.00"), optimalLength.ToString("0.00"),
                    (tour.GetError(optimalLength) * 100).ToString("0.00") + "%" };
            }
            catch (Exception e)
            {
                return new string[] { name, "The file cannot be analyzed: " + e.Message };
            }
        }
    }
}
