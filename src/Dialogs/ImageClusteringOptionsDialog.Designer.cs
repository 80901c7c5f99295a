namespace TspApplication.Dialogs
{
    partial class ImageClusteringOptionsDialog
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
            this.pixelCountLabel = new System.Windows.Forms.Label();
            this.horizontalPixelCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.pixelCountByLabel = new System.Windows.Forms.Label();
            this.verticalPixelCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalPixelCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalPixelCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // clusterCountLabel
            // 
            this.clusterCountLabel.AutoSize = true;
            this.clusterCountLabel.Location = new System.Drawing.Point(12, 16);
            this.clusterCountLabel.Name = "clusterCountLabel";
            this.clusterCountLabel.Text = "Clusters:";
            // 
            // minClusterCountUpDown
            // 
            this.minClusterCountUpDown.Location = new System.Drawing.Point(90, 12);
            this.minClusterCountUpDown.Minimum = new decimal(1);
            this.minClusterCountUpDown.Maximum = new decimal(1000);
            this.minClusterCountUpDown.Name = "minClusterCountUpDown";
            this.minClusterCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.minClusterCountUpDown.TabIndex = 0;
            this.minClusterCountUpDown.Value = new decimal(2);
            // 
            // clusterCountToLabel
            // 
            this.clusterCountToLabel.AutoSize = true;
            this.clusterCountToLabel.Location = new System.Drawing.Point(151, 16);
            this.clusterCountToLabel.Name = "clusterCountToLabel";
            this.clusterCountToLabel.Text = "to";
            // 
            // maxClusterCountUpDown
            // 
            this.maxClusterCountUpDown.Location = new System.Drawing.Point(175, 12);
            this.maxClusterCountUpDown.Minimum = new decimal(1);
            this.maxClusterCountUpDown.Maximum = new decimal(1000);
            this.maxClusterCountUpDown.Name = "maxClusterCountUpDown";
            this.maxClusterCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.maxClusterCountUpDown.TabIndex = 1;
            this.maxClusterCountUpDown.Value = new decimal(8);
            // 
            // pixelCountLabel
            // 
            this.pixelCountLabel.AutoSize = true;
            this.pixelCountLabel.Location = new System.Drawing.Point(12, 44);
            this.pixelCountLabel.Name = "pixelCountLabel";
            this.pixelCountLabel.Text = "Pixels:";
            // 
            // horizontalPixelCountUpDown
            // 
            this.horizontalPixelCountUpDown.Location = new System.Drawing.Point(90, 40);
            this.horizontalPixelCountUpDown.Minimum = new decimal(1);
            this.horizontalPixelCountUpDown.Maximum = new decimal(1000);
            this.horizontalPixelCountUpDown.Name = "horizontalPixelCountUpDown";
            this.horizontalPixelCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.horizontalPixelCountUpDown.TabIndex = 2;
            this.horizontalPixelCountUpDown.Value = new decimal(50);
            // 
            // pixelCountByLabel
            // 
            this.pixelCountByLabel.AutoSize = true;
            this.pixelCountByLabel.Location = new System.Drawing.Point(155, 44);
            this.pixelCountByLabel.Name = "pixelCountByLabel";
            this.pixelCountByLabel.Text = "x";
            // 
            // verticalPixelCountUpDown
            // 
            this.verticalPixelCountUpDown.Location = new System.Drawing.Point(175, 40);
            this.verticalPixelCountUpDown.Minimum = new decimal(1);
            this.verticalPixelCountUpDown.Maximum = new decimal(1000);
            this.verticalPixelCountUpDown.Name = "verticalPixelCountUpDown";
            this.verticalPixelCountUpDown.Size = new System.Drawing.Size(55, 20);
            this.verticalPixelCountUpDown.TabIndex = 3;
            this.verticalPixelCountUpDown.Value = new decimal(50);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(74, 76);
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
            this.cancelButton.Location = new System.Drawing.Point(155, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ImageClusteringOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(244, 111);
            this.Controls.Add(this.clusterCountLabel);
            this.Controls.Add(this.minClusterCountUpDown);
            this.Controls.Add(this.clusterCountToLabel);
            this.Controls.Add(this.maxClusterCountUpDown);
            this.Controls.Add(this.pixelCountLabel);
            this.Controls.Add(this.horizontalPixelCountUpDown);
            this.Controls.Add(this.pixelCountByLabel);
            this.Controls.Add(this.verticalPixelCountUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageClusteringOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image Clustering Options";
            ((System.ComponentModel.ISupportInitialize)(this.minClusterCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxClusterCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalPixelCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalPixelCountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label clusterCountLabel;
        private System.Windows.Forms.NumericUpDown minClusterCountUpDown;
        private System.Windows.Forms.Label clusterCountToLabel;
        private System.Windows.Forms.NumericUpDown maxClusterCountUpDown;
        private System.Windows.Forms.Label pixelCountLabel;
        private System.Windows.Forms.NumericUpDown horizontalPixelCountUpDown;
        private System.Windows.Forms.Label pixelCountByLabel;
        private System.Windows.Forms.NumericUpDown verticalPixelCountUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
