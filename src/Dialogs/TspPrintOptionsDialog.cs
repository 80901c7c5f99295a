/*
 * A print options dialog that maps its scaling controls to and from a ScalingOptions value.
 * Setting ScalingOptions writes every field into the controls, and reading it builds a new object
 * from their current state. Each radio button's change handler re-applies which controls are
 * enabled: the fit checkboxes while automatic scaling is selected, and the scale factor label and
 * box otherwise.
 */
using System;
using System.Windows.Forms;

namespace TspApplication.Dialogs
{
    public partial class TspPrintOptionsDialog : Form
    {
        public TspPrintOptionsDialog()
        {
            InitializeComponent();
            // Right after designer setup, the controls are overwritten through the setter with a
            // new ScalingOptions' values.
            ScalingOptions = new ScalingOptions();
        }

        private void growToFitCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void automaticScalingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        private void customScalingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        /// <summary>
        /// Shrink and grow stay enabled only under automatic scaling, and the scale factor only
        /// under custom scaling, so exactly one group is usable at a time.
        /// </summary>
        private void SetControlsEnabled()
        {
            bool automaticEnabled = automaticScalingRadioButton.Checked;
            shrinkToFitCheckBox.Enabled = automaticEnabled;
            growToFitCheckBox.Enabled = automaticEnabled;
            scaleFactorLabel.Enabled = !automaticEnabled;
            scaleFactorTextBox.Enabled = !automaticEnabled;
        }

        public ScalingOptions ScalingOptions
        {
            get
            {
                ScalingOptions options = new ScalingOptions();
                options.AutomaticScaling = automaticScalingRadioButton.Checked;
                options.ShrinkToFit = shrinkToFitCheckBox.Checked;
                options.GrowToFit = growToFitCheckBox.Checked;
                
                double scaleFactor;
                // Text that fails to parse, including an empty box, yields 1.0. Parsing uses the
                // current culture.
                if (double.TryParse(scaleFactorTextBox.Text, out scaleFactor))
                    options.CustomScalingFactor = scaleFactor;
                else
                    options.CustomScalingFactor = 1.0;
                
                return options;
            }
            set
            {
                automaticScalingRadioButton.Checked = value.AutomaticScaling;
                // Both radio buttons are set explicitly, and their change handlers refresh the
                // enabled state to match the new value.
                customScalingRadioButton.Checked = !value.AutomaticScaling;
                shrinkToFitCheckBox.Checked = value.ShrinkToFit;
                growToFitCheckBox.Checked = value.GrowToFit;
                // The value is formatted with the current culture, the same culture the getter
                // parses with.
                scaleFactorTextBox.Text = value.CustomScalingFactor.ToString();
            }
        }

        
        private void TspPrintOptionsDialog_Load(object sender, EventArgs e)
        {
            
        }
    }
}
