/*
 * Lets the user pick a map size, either one of four square presets or a custom width and height,
 * and returns it through MapSize. Setting MapSize checks the matching radio button and fills the
 * two text boxes. Picking a preset writes back through the same setter, and the custom option only
 * unlocks the boxes. OK validates the text before closing, so MapSize is safe to read only after
 * the dialog returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Dialogs
{
    public class MapConfigurationDialog : System.Windows.Forms.Form
    {
        private Button cancelButton;
        private Button okButton;
        private GroupBox groupBox1;
        private RadioButton size512by512RadioButton;
        private RadioButton size1024by1024RadioButton;
        private RadioButton size2048by2048RadioButton;
        private RadioButton size256by256RadioButton;
        private RadioButton sizeCustomRadioButton;
        private Label label1;
        private TextBox widthTextBox;
        private TextBox heightTextBox;
        private System.ComponentModel.IContainer components = null;

        public MapConfigurationDialog()
        {
            InitializeComponent();
        }

        public Size2D MapSize
        {
            get
            {
                // int.Parse throws on empty, non-numeric or out-of-range text, so this getter
                // depends on okButton_Click having validated the boxes.
                return new Size2D( int.Parse( widthTextBox.Text ), int.Parse( heightTextBox.Text ) );
            }
            set
            {
                // Both boxes are locked first and only the custom branch unlocks them, so a preset
                // size can never be left editable.
                widthTextBox.Enabled = false;
                heightTextBox.Enabled = false;

                // Checking a button raises its CheckedChanged handler, which sets MapSize to the
                // same preset again. For 512x512, the inner call finds the button already checked,
                // fires nothing more and returns, so the recursion stops after one level. Checking
                // a button also unchecks its siblings in the group box, and their handlers do
                // nothing because Checked is false.
                if ( value == new Size2D( 256, 256 ) )            size256by256RadioButton.Checked = true;
                else if ( value == new Size2D( 512, 512 ) )       size512by512RadioButton.Checked = true;
                else if ( value == new Size2D( 1024, 1024 ) )     size1024by1024RadioButton.Checked = true;
                else if ( value == new Size2D( 2048, 2048 ) )     size2048by2048RadioButton.Checked = true;
                else
                {
                    // Any size other than the four presets, for example 300x200, lands here and
                    // leaves the boxes editable.
                    sizeCustomRadioButton.Checked = true;
                    widthTextBox.Enabled = true;
                    heightTextBox.Enabled = true;
                }

                // The text is written after the radio selection so the boxes always show the value
                // passed in, including custom sizes.
                widthTextBox.Text = value.Width.ToString();
                heightTextBox.Text = value.Height.ToString();
            }
        }


        /// <summary>
        /// The OK button has no DialogResult of its own, so the form stays open on invalid input
        /// until this handler sets one.
        /// </summary>
        private void okButton_Click( object sender, EventArgs e )
        {
            if ( !IsMapSizeValid() )
            {
                MessageBox.Show( "The map size you specified in invalid. Correct it and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );    
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Both fields have to parse as Int32 greater than zero.
        /// </summary>
        private bool IsMapSizeValid()
        {
            int width;
            if ( !int.TryParse( widthTextBox.Text, out width ) )
                return false;

            int height;
            if ( !int.TryParse( heightTextBox.Text, out height ) )
                return false;

            // For example "0", "-5", "abc" or "2147483648" are rejected, while "300" and "200"
            // pass.
            return width > 0 && height > 0;
        }

        /// <summary>
        /// Runs on both check and uncheck; the Checked test ignores the uncheck that fires when
        /// another option is picked.
        /// </summary>
        private void size256by256RadioButton_CheckedChanged( object sender, EventArgs e )
        {
            if ( size256by256RadioButton.Checked )
                MapSize = new Size2D( 256, 256 );
        }

        private void size512by512RadioButton_CheckedChanged( object sender, EventArgs e )
        {
            if ( size512by512RadioButton.Checked )
                MapSize = new Size2D( 512, 512 );
        }

        private void size1024by1024RadioButton_CheckedChanged( object sender, EventArgs e )
        {
            if ( size1024by1024RadioButton.Checked )
                MapSize = new Size2D( 1024, 1024 );
        }

        private void size2048by2048RadioButton_CheckedChanged( object sender, EventArgs e )
        {
            if ( size2048by2048RadioButton.Checked )
                MapSize = new Size2D( 2048, 2048 );
        }

        /// <summary>
        /// The boxes keep the last preset's values, so custom editing starts from that size.
        /// </summary>
        private void sizeCustomRadioButton_CheckedChanged( object sender, EventArgs e )
        {
            if ( sizeCustomRadioButton.Checked )
            {
                widthTextBox.Enabled = true;
                heightTextBox.Enabled = true;
            }
        }
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Starts with 512x512 checked and both boxes disabled and set to "512", the same state the
        /// MapSize setter gives for that size. The Checked flag is set before its handler is
        /// attached, so no event fires here. Enter triggers OK and its validation, and Escape
        /// closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.heightTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.widthTextBox = new System.Windows.Forms.TextBox();
            this.sizeCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.size2048by2048RadioButton = new System.Windows.Forms.RadioButton();
            this.size256by256RadioButton = new System.Windows.Forms.RadioButton();
            this.size1024by1024RadioButton = new System.Windows.Forms.RadioButton();
            this.size512by512RadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(147, 125);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(66, 125);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.groupBox1.Controls.Add(this.heightTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.widthTextBox);
            this.groupBox1.Controls.Add(this.sizeCustomRadioButton);
            this.groupBox1.Controls.Add(this.size2048by2048RadioButton);
            this.groupBox1.Controls.Add(this.size256by256RadioButton);
            this.groupBox1.Controls.Add(this.size1024by1024RadioButton);
            this.groupBox1.Controls.Add(this.size512by512RadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 98);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Size";
            this.heightTextBox.Enabled = false;
            this.heightTextBox.Location = new System.Drawing.Point(141, 64);
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(50, 20);
            this.heightTextBox.TabIndex = 7;
            this.heightTextBox.Text = "512";
            this.heightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(128, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "x";
            this.widthTextBox.Enabled = false;
            this.widthTextBox.Location = new System.Drawing.Point(75, 64);
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(50, 20);
            this.widthTextBox.TabIndex = 5;
            this.widthTextBox.Text = "512";
            this.widthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sizeCustomRadioButton.AutoSize = true;
            this.sizeCustomRadioButton.Location = new System.Drawing.Point(6, 65);
            this.sizeCustomRadioButton.Name = "sizeCustomRadioButton";
            this.sizeCustomRadioButton.Size = new System.Drawing.Size(63, 17);
            this.sizeCustomRadioButton.TabIndex = 4;
            this.sizeCustomRadioButton.TabStop = true;
            this.sizeCustomRadioButton.Text = "Custom:";
            this.sizeCustomRadioButton.UseVisualStyleBackColor = true;
            this.sizeCustomRadioButton.CheckedChanged += new System.EventHandler(this.sizeCustomRadioButton_CheckedChanged);
            this.size2048by2048RadioButton.AutoSize = true;
            this.size2048by2048RadioButton.Location = new System.Drawing.Point(115, 42);
            this.size2048by2048RadioButton.Name = "size2048by2048RadioButton";
            this.size2048by2048RadioButton.Size = new System.Drawing.Size(84, 17);
            this.size2048by2048RadioButton.TabIndex = 3;
            this.size2048by2048RadioButton.TabStop = true;
            this.size2048by2048RadioButton.Text = "2048 x 2048";
            this.size2048by2048RadioButton.UseVisualStyleBackColor = true;
            this.size2048by2048RadioButton.CheckedChanged += new System.EventHandler(this.size2048by2048RadioButton_CheckedChanged);
            this.size256by256RadioButton.AutoSize = true;
            this.size256by256RadioButton.Location = new System.Drawing.Point(6, 19);
            this.size256by256RadioButton.Name = "size256by256RadioButton";
            this.size256by256RadioButton.Size = new System.Drawing.Size(72, 17);
            this.size256by256RadioButton.TabIndex = 0;
            this.size256by256RadioButton.TabStop = true;
            this.size256by256RadioButton.Text = "256 x 256";
            this.size256by256RadioButton.UseVisualStyleBackColor = true;
            this.size256by256RadioButton.CheckedChanged += new System.EventHandler(this.size256by256RadioButton_CheckedChanged);
            this.size1024by1024RadioButton.AutoSize = true;
            this.size1024by1024RadioButton.Location = new System.Drawing.Point(6, 42);
            this.size1024by1024RadioButton.Name = "size1024by1024RadioButton";
            this.size1024by1024RadioButton.Size = new System.Drawing.Size(84, 17);
            this.size1024by1024RadioButton.TabIndex = 2;
            this.size1024by1024RadioButton.TabStop = true;
            this.size1024by1024RadioButton.Text = "1024 x 1024";
            this.size1024by1024RadioButton.UseVisualStyleBackColor = true;
            this.size1024by1024RadioButton.CheckedChanged += new System.EventHandler(this.size1024by1024RadioButton_CheckedChanged);
            this.size512by512RadioButton.AutoSize = true;
            this.size512by512RadioButton.Checked = true;
            this.size512by512RadioButton.Location = new System.Drawing.Point(115, 19);
            this.size512by512RadioButton.Name = "size512by512RadioButton";
            this.size512by512RadioButton.Size = new System.Drawing.Size(72, 17);
            this.size512by512RadioButton.TabIndex = 1;
            this.size512by512RadioButton.TabStop = true;
            this.size512by512RadioButton.Text = "512 x 512";
            this.size512by512RadioButton.UseVisualStyleBackColor = true;
            this.size512by512RadioButton.CheckedChanged += new System.EventHandler(this.size512by512RadioButton_CheckedChanged);
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 160);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapConfigurationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Map";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
