namespace TspApplication
{
    partial class Form1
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.tourLengthLabel = new System.Windows.Forms.Label();
            this.optimalLengthLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 60);
            this.messageLabel.TabIndex = 0;
            // 
            // tourLengthLabel
            // 
            this.tourLengthLabel.AutoSize = true;
            this.tourLengthLabel.Location = new System.Drawing.Point(12, 78);
            this.tourLengthLabel.Name = "tourLengthLabel";
            this.tourLengthLabel.Size = new System.Drawing.Size(100, 13);
            this.tourLengthLabel.TabIndex = 1;
            // 
            // optimalLengthLabel
            // 
            this.optimalLengthLabel.AutoSize = true;
            this.optimalLengthLabel.Location = new System.Drawing.Point(12, 100);
            this.optimalLengthLabel.Name = "optimalLengthLabel";
            this.optimalLengthLabel.Size = new System.Drawing.Size(100, 13);
            this.optimalLengthLabel.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(297, 126);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.optimalLengthLabel);
            this.Controls.Add(this.tourLengthLabel);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Result";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label tourLengthLabel;
        private System.Windows.Forms.Label optimalLengthLabel;
        private System.Windows.Forms.Button okButton;
    }
}
