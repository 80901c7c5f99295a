namespace TspApplication.Dialogs
{
    partial class UniformPointsGeneratorOptions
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
            if (disposing && (components != null))
            {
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
            this.cityCountLabel = new System.Windows.Forms.Label();
            this.cityCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cityCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cityCountLabel
            // 
            this.cityCountLabel.AutoSize = true;
            this.cityCountLabel.Location = new System.Drawing.Point(12, 14);
            this.cityCountLabel.Name = "cityCountLabel";
            this.cityCountLabel.Size = new System.Drawing.Size(93, 13);
            this.cityCountLabel.TabIndex = 0;
            this.cityCountLabel.Text = "&Number of points:";
            // 
            // cityCountNumericUpDown
            // 
            this.cityCountNumericUpDown.Location = new System.Drawing.Point(132, 12);
            this.cityCountNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.cityCountNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cityCountNumericUpDown.Name = "cityCountNumericUpDown";
            this.cityCountNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.cityCountNumericUpDown.TabIndex = 1;
            this.cityCountNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(76, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(157, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // UniformPointsGeneratorOptions
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(244, 83);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cityCountNumericUpDown);
            this.Controls.Add(this.cityCountLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UniformPointsGeneratorOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uniform Random Points";
            ((System.ComponentModel.ISupportInitialize)(this.cityCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label cityCountLabel;
        private System.Windows.Forms.NumericUpDown cityCountNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
