using System;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Dialogs
{
    /// <summary>
    /// Asks how many uniform random points to generate; OK sets the count on Generator.
    /// </summary>
    public partial class UniformPointsGeneratorOptions : Form
    {
        private UniformMapGenerator m_generator;

        public UniformPointsGeneratorOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The generator whose CityCount the dialog shows and, on OK, sets.
        /// </summary>
        public UniformMapGenerator Generator
        {
            get { return m_generator; }
            set
            {
                m_generator = value;
                cityCountNumericUpDown.Value = Math.Max(cityCountNumericUpDown.Minimum,
                    Math.Min(cityCountNumericUpDown.Maximum, value.CityCount));
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (m_generator != null)
                m_generator.CityCount = (int)cityCountNumericUpDown.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
