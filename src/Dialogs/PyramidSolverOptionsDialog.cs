using System;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Shows the options of a KMeansPyramidTspSolver and sets them on the solver on OK.
    /// </summary>
    public partial class PyramidSolverOptionsDialog : Form
    {
        private KMeansPyramidTspSolver m_solver;
        private bool m_multipleProblemConfiguration;

        public PyramidSolverOptionsDialog()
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
        public KMeansPyramidTspSolver Solver
        {
            get { return m_solver; }
            set
            {
                m_solver = value;
                minChildCountUpDown.Value = value.MinChildCount;
                maxChildCountUpDown.Value = value.MaxChildCount;
                topNodeCountUpDown.Value = value.TopNodeCount;
                keepIntermediateToursCheckBox.Checked = value.KeepIntermediateTours;
            }
        }

        /// <summary>The dialog stays open while the fewest children are more than the most.</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (minChildCountUpDown.Value > maxChildCountUpDown.Value)
            {
                MessageBox.Show("The fewest children must not be more than the most.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_solver != null)
            {
                m_solver.MinChildCount = (int)minChildCountUpDown.Value;
                m_solver.MaxChildCount = (int)maxChildCountUpDown.Value;
                m_solver.TopNodeCount = (int)topNodeCountUpDown.Value;
                m_solver.KeepIntermediateTours = keepIntermediateToursCheckBox.Checked;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
