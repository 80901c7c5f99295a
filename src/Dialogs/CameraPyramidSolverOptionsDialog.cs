using System;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Shows the options of a CameraPyramidTspSolver and sets them on the solver on OK.
    /// </summary>
    public partial class CameraPyramidSolverOptionsDialog : Form
    {
        private CameraPyramidTspSolver m_solver;
        private bool m_multipleProblemConfiguration;

        public CameraPyramidSolverOptionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>A flag kept for the caller: whether the options are for several problems at once.</summary>
        public bool MultipleProblemConfiguration
        {
            get { return m_multipleProblemConfiguration; }
            set { m_multipleProblemConfiguration = value; }
        }

        /// <summary>The solver whose options the dialog shows; they are set on it when OK is clicked.</summary>
        public CameraPyramidTspSolver Solver
        {
            get { return m_solver; }
            set
            {
                m_solver = value;
                minClusterCountUpDown.Value = value.MinClusterCount;
                maxClusterCountUpDown.Value = value.MaxClusterCount;
                firstPixelCountUpDown.Value = value.FirstPixelCount;
                finestPixelCountUpDown.Value = value.FinestPixelCount;
                keepIntermediateToursCheckBox.Checked = value.KeepIntermediateTours;
            }
        }

        /// <summary>
        /// The dialog stays open while the fewest clusters are more than the most, or the first
        /// photo is finer than the finest.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (minClusterCountUpDown.Value > maxClusterCountUpDown.Value || firstPixelCountUpDown.Value > finestPixelCountUpDown.Value)
            {
                MessageBox.Show("The fewest clusters must not be more than the most, nor the first photo's pixels more than the finest's.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_solver != null)
            {
                m_solver.MinClusterCount = (int)minClusterCountUpDown.Value;
                m_solver.MaxClusterCount = (int)maxClusterCountUpDown.Value;
                m_solver.FirstPixelCount = (int)firstPixelCountUpDown.Value;
                m_solver.FinestPixelCount = (int)finestPixelCountUpDown.Value;
                m_solver.KeepIntermediateTours = keepIntermediateToursCheckBox.Checked;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
