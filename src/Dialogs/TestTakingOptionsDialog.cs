using System;
using System.IO;
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Asks for the three places a test run needs: the test file, the folder its task files are
    /// relative to, and the folder the drawn tours are saved into. The results folder starts as
    /// "No color maps/results" under the working directory, the folder the scoring reads.
    /// </summary>
    public partial class TestTakingOptionsDialog : Form
    {
        public TestTakingOptionsDialog()
        {
            InitializeComponent();
            ResultsDirectory = Path.Combine(Path.Combine(Environment.CurrentDirectory, "No color maps"), "results");
        }

        /// <summary>The test (.txt) to take.</summary>
        public string TestFile
        {
            get { return testFilePathBrowse.Path; }
            set { testFilePathBrowse.Path = value; }
        }

        /// <summary>The folder the test's task files are relative to.</summary>
        public string TestFilesDirectory
        {
            get { return testFilesDirectoryPathBrowse.Path; }
            set { testFilesDirectoryPathBrowse.Path = value; }
        }

        /// <summary>The folder the drawn tours are saved into.</summary>
        public string ResultsDirectory
        {
            get { return resultsDirectoryPathBrowse.Path; }
            set { resultsDirectoryPathBrowse.Path = value; }
        }

        /// <summary>
        /// The test files folder defaults to the folder of the chosen test file.
        /// </summary>
        private void testFilePathBrowse_PathChanged(object sender, EventArgs e)
        {
            if (TestFilesDirectory == "" && File.Exists(TestFile))
                TestFilesDirectory = Path.GetDirectoryName(TestFile);
        }

        /// <summary>
        /// Closes with OK only when the test file and the test files folder exist.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(TestFile))
                MessageBox.Show("Please choose an existing test file.", "Take Test");
            else if (!Directory.Exists(TestFilesDirectory))
                MessageBox.Show("Please choose an existing folder of test files.", "Take Test");
            else if (ResultsDirectory.Trim() == "")
                MessageBox.Show("Please choose a results folder.", "Take Test");
            else
                DialogResult = DialogResult.OK;
        }
    }
}
