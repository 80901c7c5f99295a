namespace TspApplication.Dialogs
{
    partial class SaveTspDocumentOptionsDialog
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
            this.saveCitiesCheckBox = new System.Windows.Forms.CheckBox();
            this.saveToursCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // saveCitiesCheckBox
            // 
            this.saveCitiesCheckBox.AutoSize = true;
            this.saveCitiesCheckBox.Checked = true;
            this.saveCitiesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveCitiesCheckBox.Location = new System.Drawing.Point(12, 12);
            this.saveCitiesCheckBox.Name = "saveCitiesCheckBox";
            this.saveCitiesCheckBox.Size = new System.Drawing.Size(85, 17);
            this.saveCitiesCheckBox.TabIndex = 0;
            this.saveCitiesCheckBox.Text = "Save &cities";
            this.saveCitiesCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveToursCheckBox
            // 
            this.saveToursCheckBox.AutoSize = true;
            this.saveToursCheckBox.Checked = true;
            this.saveToursCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveToursCheckBox.Location = new System.Drawing.Point(12, 35);
            this.saveToursCheckBox.Name = "saveToursCheckBox";
            this.saveToursCheckBox.Size = new System.Drawing.Size(85, 17);
            this.saveToursCheckBox.TabIndex = 1;
            this.saveToursCheckBox.Text = "Save &tours";
            this.saveToursCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(76, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(157, 70);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SaveTspDocumentOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(244, 105);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveToursCheckBox);
            this.Controls.Add(this.saveCitiesCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveTspDocumentOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox saveCitiesCheckBox;
        private System.Windows.Forms.CheckBox saveToursCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
