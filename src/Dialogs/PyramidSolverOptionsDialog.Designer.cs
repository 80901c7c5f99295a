namespace TspApplication.Dialogs
{
    partial class PyramidSolverOptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.childCountLabel = new System.Windows.Forms.Label();
            this.minChildCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.childCountToLabel = new System.Windows.Forms.Label();
            this.maxChildCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.topNodeCountLabel = new System.Windows.Forms.Label();
            this.topNodeCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.keepIntermediateToursCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.minChildCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxChildCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topNodeCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // childCountLabel
            // 
            this.childCountLabel.AutoSize = true;
            this.childCountLabel.Location = new System.Drawing.Point(12, 16);
            this.childCountLabel.Name = "childCountLabel";
            this.childCountLabel.Text = "Children per node:";
            // 
            // minChildCountUpDown
            // 
            this.minChildCountUpDown.Location = new System.Drawing.Point(150, 12);
            this.minChildCountUpDown.Minimum = new decimal(2);
            this.minChildCountUpDown.Maximum = new decimal(100);
            this.minChildCountUpDown.Name = "minChildCountUpDown";
            this.minChildCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.minChildCountUpDown.TabIndex = 0;
            this.minChildCountUpDown.Value = new decimal(3);
            // 
            // childCountToLabel
            // 
            this.childCountToLabel.AutoSize = true;
            this.childCountToLabel.Location = new System.Drawing.Point(209, 16);
            this.childCountToLabel.Name = "childCountToLabel";
            this.childCountToLabel.Text = "to";
            // 
            // maxChildCountUpDown
            // 
            this.maxChildCountUpDown.Location = new System.Drawing.Point(235, 12);
            this.maxChildCountUpDown.Minimum = new decimal(2);
            this.maxChildCountUpDown.Maximum = new decimal(100);
            this.maxChildCountUpDown.Name = "maxChildCountUpDown";
            this.maxChildCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.maxChildCountUpDown.TabIndex = 1;
            this.maxChildCountUpDown.Value = new decimal(3);
            // 
            // topNodeCountLabel
            // 
            this.topNodeCountLabel.AutoSize = true;
            this.topNodeCountLabel.Location = new System.Drawing.Point(12, 44);
            this.topNodeCountLabel.Name = "topNodeCountLabel";
            this.topNodeCountLabel.Text = "Top nodes at most:";
            // 
            // topNodeCountUpDown
            // 
            this.topNodeCountUpDown.Location = new System.Drawing.Point(150, 40);
            this.topNodeCountUpDown.Minimum = new decimal(1);
            this.topNodeCountUpDown.Maximum = new decimal(100);
            this.topNodeCountUpDown.Name = "topNodeCountUpDown";
            this.topNodeCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.topNodeCountUpDown.TabIndex = 2;
            this.topNodeCountUpDown.Value = new decimal(3);
            // 
            // keepIntermediateToursCheckBox
            // 
            this.keepIntermediateToursCheckBox.AutoSize = true;
            this.keepIntermediateToursCheckBox.Checked = true;
            this.keepIntermediateToursCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.keepIntermediateToursCheckBox.Location = new System.Drawing.Point(15, 68);
            this.keepIntermediateToursCheckBox.Name = "keepIntermediateToursCheckBox";
            this.keepIntermediateToursCheckBox.TabIndex = 3;
            this.keepIntermediateToursCheckBox.Text = "Keep the intermediate tours";
            this.keepIntermediateToursCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(132, 102);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(213, 102);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PyramidSolverOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(302, 137);
            this.Controls.Add(this.childCountLabel);
            this.Controls.Add(this.minChildCountUpDown);
            this.Controls.Add(this.childCountToLabel);
            this.Controls.Add(this.maxChildCountUpDown);
            this.Controls.Add(this.topNodeCountLabel);
            this.Controls.Add(this.topNodeCountUpDown);
            this.Controls.Add(this.keepIntermediateToursCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PyramidSolverOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KMeans Pyramid Options";
            ((System.ComponentModel.ISupportInitialize)(this.minChildCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxChildCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topNodeCountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label childCountLabel;
        private System.Windows.Forms.NumericUpDown minChildCountUpDown;
        private System.Windows.Forms.Label childCountToLabel;
        private System.Windows.Forms.NumericUpDown maxChildCountUpDown;
        private System.Windows.Forms.Label topNodeCountLabel;
        private System.Windows.Forms.NumericUpDown topNodeCountUpDown;
        private System.Windows.Forms.CheckBox keepIntermediateToursCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
