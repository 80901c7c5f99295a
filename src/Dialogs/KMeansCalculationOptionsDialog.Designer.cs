namespace TspApplication.Dialogs
{
    partial class KMeansCalculationOptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.minClusterCountLabel = new System.Windows.Forms.Label();
            this.maxClusterCountLabel = new System.Windows.Forms.Label();
            this.minClusterCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxClusterCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).BeginInit();
            this.SuspendLayout();
            this.minClusterCountLabel.AutoSize = true;
            this.minClusterCountLabel.Location = new System.Drawing.Point(12, 16);
            this.minClusterCountLabel.Name = "minClusterCountLabel";
            this.minClusterCountLabel.Size = new System.Drawing.Size(117, 13);
            this.minClusterCountLabel.TabIndex = 0;
            this.minClusterCountLabel.Text = "Minimum cluster count:";
            this.minClusterCountUpDown.Location = new System.Drawing.Point(147, 14);
            this.minClusterCountUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.minClusterCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.minClusterCountUpDown.Name = "minClusterCountUpDown";
            this.minClusterCountUpDown.Size = new System.Drawing.Size(75, 20);
            this.minClusterCountUpDown.TabIndex = 1;
            this.minClusterCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minClusterCountUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.maxClusterCountLabel.AutoSize = true;
            this.maxClusterCountLabel.Location = new System.Drawing.Point(12, 42);
            this.maxClusterCountLabel.Name = "maxClusterCountLabel";
            this.maxClusterCountLabel.Size = new System.Drawing.Size(120, 13);
            this.maxClusterCountLabel.TabIndex = 2;
            this.maxClusterCountLabel.Text = "Maximum cluster count:";
            this.maxClusterCountUpDown.Location = new System.Drawing.Point(147, 40);
            this.maxClusterCountUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.maxClusterCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.maxClusterCountUpDown.Name = "maxClusterCountUpDown";
            this.maxClusterCountUpDown.Size = new System.Drawing.Size(75, 20);
            this.maxClusterCountUpDown.TabIndex = 3;
            this.maxClusterCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maxClusterCountUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(66, 76);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(147, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 111);
            this.Controls.Add(this.minClusterCountLabel);
            this.Controls.Add(this.minClusterCountUpDown);
            this.Controls.Add(this.maxClusterCountLabel);
            this.Controls.Add(this.maxClusterCountUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KMeansCalculationOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "K-Means Options";
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label minClusterCountLabel;
        private System.Windows.Forms.Label maxClusterCountLabel;
        private System.Windows.Forms.NumericUpDown minClusterCountUpDown;
        private System.Windows.Forms.NumericUpDown maxClusterCountUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
