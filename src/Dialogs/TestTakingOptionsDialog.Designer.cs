namespace TspApplication.Dialogs
{
    partial class TestTakingOptionsDialog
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
            this.testFileLabel = new System.Windows.Forms.Label();
            this.testFilePathBrowse = new TspApplication.PathBrowse();
            this.testFilesDirectoryLabel = new System.Windows.Forms.Label();
            this.testFilesDirectoryPathBrowse = new TspApplication.PathBrowse();
            this.resultsDirectoryLabel = new System.Windows.Forms.Label();
            this.resultsDirectoryPathBrowse = new TspApplication.PathBrowse();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // testFileLabel
            // 
            this.testFileLabel.AutoSize = true;
            this.testFileLabel.Location = new System.Drawing.Point(12, 9);
            this.testFileLabel.Name = "testFileLabel";
            this.testFileLabel.Size = new System.Drawing.Size(50, 13);
            this.testFileLabel.TabIndex = 0;
            this.testFileLabel.Text = "Test file:";
            // 
            // testFilePathBrowse
            // 
            this.testFilePathBrowse.BrowseType = TspApplication.BrowseType.OpenFile;
            this.testFilePathBrowse.Filter = "Test File (*.txt)|*.txt|All Files (*.*)|*.*";
            this.testFilePathBrowse.Location = new System.Drawing.Point(12, 25);
            this.testFilePathBrowse.Name = "testFilePathBrowse";
            this.testFilePathBrowse.Size = new System.Drawing.Size(400, 23);
            this.testFilePathBrowse.TabIndex = 1;
            this.testFilePathBrowse.PathChanged += new System.EventHandler(this.testFilePathBrowse_PathChanged);
            // 
            // testFilesDirectoryLabel
            // 
            this.testFilesDirectoryLabel.AutoSize = true;
            this.testFilesDirectoryLabel.Location = new System.Drawing.Point(12, 57);
            this.testFilesDirectoryLabel.Name = "testFilesDirectoryLabel";
            this.testFilesDirectoryLabel.Size = new System.Drawing.Size(115, 13);
            this.testFilesDirectoryLabel.TabIndex = 2;
            this.testFilesDirectoryLabel.Text = "Folder of the test files:";
            // 
            // testFilesDirectoryPathBrowse
            // 
            this.testFilesDirectoryPathBrowse.BrowseType = TspApplication.BrowseType.OpenDirectory;
            this.testFilesDirectoryPathBrowse.Location = new System.Drawing.Point(12, 73);
            this.testFilesDirectoryPathBrowse.Name = "testFilesDirectoryPathBrowse";
            this.testFilesDirectoryPathBrowse.Size = new System.Drawing.Size(400, 23);
            this.testFilesDirectoryPathBrowse.TabIndex = 3;
            // 
            // resultsDirectoryLabel
            // 
            this.resultsDirectoryLabel.AutoSize = true;
            this.resultsDirectoryLabel.Location = new System.Drawing.Point(12, 105);
            this.resultsDirectoryLabel.Name = "resultsDirectoryLabel";
            this.resultsDirectoryLabel.Size = new System.Drawing.Size(79, 13);
            this.resultsDirectoryLabel.TabIndex = 4;
            this.resultsDirectoryLabel.Text = "Results folder:";
            // 
            // resultsDirectoryPathBrowse
            // 
            this.resultsDirectoryPathBrowse.BrowseType = TspApplication.BrowseType.OpenDirectory;
            this.resultsDirectoryPathBrowse.Location = new System.Drawing.Point(12, 121);
            this.resultsDirectoryPathBrowse.Name = "resultsDirectoryPathBrowse";
            this.resultsDirectoryPathBrowse.Size = new System.Drawing.Size(400, 23);
            this.resultsDirectoryPathBrowse.TabIndex = 5;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(256, 160);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(337, 160);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TestTakingOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 195);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.resultsDirectoryPathBrowse);
            this.Controls.Add(this.resultsDirectoryLabel);
            this.Controls.Add(this.testFilesDirectoryPathBrowse);
            this.Controls.Add(this.testFilesDirectoryLabel);
            this.Controls.Add(this.testFilePathBrowse);
            this.Controls.Add(this.testFileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestTakingOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Take Test";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label testFileLabel;
        private TspApplication.PathBrowse testFilePathBrowse;
        private System.Windows.Forms.Label testFilesDirectoryLabel;
        private TspApplication.PathBrowse testFilesDirectoryPathBrowse;
        private System.Windows.Forms.Label resultsDirectoryLabel;
        private TspApplication.PathBrowse resultsDirectoryPathBrowse;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
