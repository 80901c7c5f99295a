namespace TspApplication.Dialogs
{
    partial class CameraPyramidSolverOptionsDialog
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
            this.clusterCountLabel = new System.Windows.Forms.Label();
            this.minClusterCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.clusterCountToLabel = new System.Windows.Forms.Label();
            this.maxClusterCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.firstPixelCountLabel = new System.Windows.Forms.Label();
            this.firstPixelCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.finestPixelCountLabel = new System.Windows.Forms.Label();
            this.finestPixelCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.keepIntermediateToursCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstPixelCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finestPixelCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // clusterCountLabel
            // 
            this.clusterCountLabel.AutoSize = true;
            this.clusterCountLabel.Location = new System.Drawing.Point(12, 16);
            this.clusterCountLabel.Name = "clusterCountLabel";
            this.clusterCountLabel.Text = "Each cluster splits into:";
            // 
            // minClusterCountUpDown
            // 
            this.minClusterCountUpDown.Location = new System.Drawing.Point(150, 12);
            this.minClusterCountUpDown.Minimum = new decimal(1);
            this.minClusterCountUpDown.Maximum = new decimal(100);
            this.minClusterCountUpDown.Name = "minClusterCountUpDown";
            this.minClusterCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.minClusterCountUpDown.TabIndex = 0;
            this.minClusterCountUpDown.Value = new decimal(2);
            // 
            // clusterCountToLabel
            // 
            this.clusterCountToLabel.AutoSize = true;
            this.clusterCountToLabel.Location = new System.Drawing.Point(209, 16);
            this.clusterCountToLabel.Name = "clusterCountToLabel";
            this.clusterCountToLabel.Text = "to";
            // 
            // maxClusterCountUpDown
            // 
            this.maxClusterCountUpDown.Location = new System.Drawing.Point(235, 12);
            this.maxClusterCountUpDown.Minimum = new decimal(1);
            this.maxClusterCountUpDown.Maximum = new decimal(100);
            this.maxClusterCountUpDown.Name = "maxClusterCountUpDown";
            this.maxClusterCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.maxClusterCountUpDown.TabIndex = 1;
            this.maxClusterCountUpDown.Value = new decimal(4);
            // 
            // firstPixelCountLabel
            // 
            this.firstPixelCountLabel.AutoSize = true;
            this.firstPixelCountLabel.Location = new System.Drawing.Point(12, 44);
            this.firstPixelCountLabel.Name = "firstPixelCountLabel";
            this.firstPixelCountLabel.Text = "First photo pixels across:";
            // 
            // firstPixelCountUpDown
            // 
            this.firstPixelCountUpDown.Location = new System.Drawing.Point(150, 40);
            this.firstPixelCountUpDown.Minimum = new decimal(1);
            this.firstPixelCountUpDown.Maximum = new decimal(1024);
            this.firstPixelCountUpDown.Name = "firstPixelCountUpDown";
            this.firstPixelCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.firstPixelCountUpDown.TabIndex = 2;
            this.firstPixelCountUpDown.Value = new decimal(4);
            // 
            // finestPixelCountLabel
            // 
            this.finestPixelCountLabel.AutoSize = true;
            this.finestPixelCountLabel.Location = new System.Drawing.Point(12, 72);
            this.finestPixelCountLabel.Name = "finestPixelCountLabel";
            this.finestPixelCountLabel.Text = "Finest photo pixels across:";
            // 
            // finestPixelCountUpDown
            // 
            this.finestPixelCountUpDown.Location = new System.Drawing.Point(150, 68);
            this.finestPixelCountUpDown.Minimum = new decimal(1);
            this.finestPixelCountUpDown.Maximum = new decimal(1024);
            this.finestPixelCountUpDown.Name = "finestPixelCountUpDown";
            this.finestPixelCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.finestPixelCountUpDown.TabIndex = 3;
            this.finestPixelCountUpDown.Value = new decimal(64);
            // 
            // keepIntermediateToursCheckBox
            // 
            this.keepIntermediateToursCheckBox.AutoSize = true;
            this.keepIntermediateToursCheckBox.Checked = true;
            this.keepIntermediateToursCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.keepIntermediateToursCheckBox.Location = new System.Drawing.Point(15, 96);
            this.keepIntermediateToursCheckBox.Name = "keepIntermediateToursCheckBox";
            this.keepIntermediateToursCheckBox.TabIndex = 4;
            this.keepIntermediateToursCheckBox.Text = "Keep the intermediate tours";
            this.keepIntermediateToursCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(132, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(213, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CameraPyramidSolverOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(302, 165);
            this.Controls.Add(this.clusterCountLabel);
            this.Controls.Add(this.minClusterCountUpDown);
            this.Controls.Add(this.clusterCountToLabel);
            this.Controls.Add(this.maxClusterCountUpDown);
            this.Controls.Add(this.firstPixelCountLabel);
            this.Controls.Add(this.firstPixelCountUpDown);
            this.Controls.Add(this.finestPixelCountLabel);
            this.Controls.Add(this.finestPixelCountUpDown);
            this.Controls.Add(this.keepIntermediateToursCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraPyramidSolverOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Camera Pyramid Options";
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstPixelCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finestPixelCountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label clusterCountLabel;
        private System.Windows.Forms.NumericUpDown minClusterCountUpDown;
        private System.Windows.Forms.Label clusterCountToLabel;
        private System.Windows.Forms.NumericUpDown maxClusterCountUpDown;
        private System.Windows.Forms.Label firstPixelCountLabel;
        private System.Windows.Forms.NumericUpDown firstPixelCountUpDown;
        private System.Windows.Forms.Label finestPixelCountLabel;
        private System.Windows.Forms.NumericUpDown finestPixelCountUpDown;
        private System.Windows.Forms.CheckBox keepIntermediateToursCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
