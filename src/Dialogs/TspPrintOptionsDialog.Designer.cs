namespace TspApplication.Dialogs
{
    partial class TspPrintOptionsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.scaleFactorLabel = new System.Windows.Forms.Label();
            this.scaleFactorTextBox = new System.Windows.Forms.TextBox();
            this.growToFitCheckBox = new System.Windows.Forms.CheckBox();
            this.shrinkToFitCheckBox = new System.Windows.Forms.CheckBox();
            this.customScalingRadioButton = new System.Windows.Forms.RadioButton();
            this.automaticScalingRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.scaleFactorLabel);
            this.groupBox1.Controls.Add(this.scaleFactorTextBox);
            this.groupBox1.Controls.Add(this.growToFitCheckBox);
            this.groupBox1.Controls.Add(this.shrinkToFitCheckBox);
            this.groupBox1.Controls.Add(this.customScalingRadioButton);
            this.groupBox1.Controls.Add(this.automaticScalingRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 151);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scaling";
            // 
            // scaleFactorLabel
            // 
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Enabled = false;
            this.scaleFactorLabel.Location = new System.Drawing.Point(27, 122);
            this.scaleFactorLabel.Name = "scaleFactorLabel";
            this.scaleFactorLabel.Size = new System.Drawing.Size(70, 13);
            this.scaleFactorLabel.TabIndex = 4;
            this.scaleFactorLabel.Text = "Scale Factor:";
            // 
            // scaleFactorTextBox
            // 
            this.scaleFactorTextBox.Enabled = false;
            this.scaleFactorTextBox.Location = new System.Drawing.Point(103, 119);
            this.scaleFactorTextBox.Name = "scaleFactorTextBox";
            this.scaleFactorTextBox.Size = new System.Drawing.Size(59, 20);
            this.scaleFactorTextBox.TabIndex = 5;
            // 
            // growToFitCheckBox
            // 
            this.growToFitCheckBox.AutoSize = true;
            this.growToFitCheckBox.Location = new System.Drawing.Point(30, 65);
            this.growToFitCheckBox.Name = "growToFitCheckBox";
            this.growToFitCheckBox.Size = new System.Drawing.Size(77, 17);
            this.growToFitCheckBox.TabIndex = 2;
            this.growToFitCheckBox.Text = "Grow to Fit";
            this.growToFitCheckBox.UseVisualStyleBackColor = true;
            this.growToFitCheckBox.CheckedChanged += new System.EventHandler(this.growToFitCheckBox_CheckedChanged);
            // 
            // shrinkToFitCheckBox
            // 
            this.shrinkToFitCheckBox.AutoSize = true;
            this.shrinkToFitCheckBox.Checked = true;
            this.shrinkToFitCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shrinkToFitCheckBox.Location = new System.Drawing.Point(30, 42);
            this.shrinkToFitCheckBox.Name = "shrinkToFitCheckBox";
            this.shrinkToFitCheckBox.Size = new System.Drawing.Size(82, 17);
            this.shrinkToFitCheckBox.TabIndex = 1;
            this.shrinkToFitCheckBox.Text = "Shrink to Fit";
            this.shrinkToFitCheckBox.UseVisualStyleBackColor = true;
            // 
            // customScalingRadioButton
            // 
            this.customScalingRadioButton.AutoSize = true;
            this.customScalingRadioButton.Location = new System.Drawing.Point(12, 96);
            this.customScalingRadioButton.Name = "customScalingRadioButton";
            this.customScalingRadioButton.Size = new System.Drawing.Size(98, 17);
            this.customScalingRadioButton.TabIndex = 3;
            this.customScalingRadioButton.Text = "Custom Scaling";
            this.customScalingRadioButton.UseVisualStyleBackColor = true;
            this.customScalingRadioButton.CheckedChanged += new System.EventHandler(this.customScalingRadioButton_CheckedChanged);
            // 
            // automaticScalingRadioButton
            // 
            this.automaticScalingRadioButton.AutoSize = true;
            this.automaticScalingRadioButton.Checked = true;
            this.automaticScalingRadioButton.Location = new System.Drawing.Point(12, 19);
            this.automaticScalingRadioButton.Name = "automaticScalingRadioButton";
            this.automaticScalingRadioButton.Size = new System.Drawing.Size(110, 17);
            this.automaticScalingRadioButton.TabIndex = 0;
            this.automaticScalingRadioButton.TabStop = true;
            this.automaticScalingRadioButton.Text = "Automatic Scaling";
            this.automaticScalingRadioButton.UseVisualStyleBackColor = true;
            this.automaticScalingRadioButton.CheckedChanged += new System.EventHandler(this.automaticScalingRadioButton_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(123, 169);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(42, 169);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // TspPrintOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(210, 204);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TspPrintOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Options";
            this.Load += new System.EventHandler(this.TspPrintOptionsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton customScalingRadioButton;
        private System.Windows.Forms.RadioButton automaticScalingRadioButton;
        private System.Windows.Forms.CheckBox growToFitCheckBox;
        private System.Windows.Forms.CheckBox shrinkToFitCheckBox;
        private System.Windows.Forms.Label scaleFactorLabel;
        private System.Windows.Forms.TextBox scaleFactorTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }
}
