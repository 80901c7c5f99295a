using System;
using System.IO;
using System.Windows.Forms;
using TspApplication.Commands;

namespace TspApplication
{
    /// <summary>
    /// A form for viewing and editing a test document: its tasks in order, each with its kind and
    /// file.
    /// </summary>
    public partial class TestForm : MdiChildForm
    {
        /// <summary>The test shown and edited.</summary>
        private TestDocument m_document = new TestDocument();

        /// <summary>The file the test was last loaded from or saved to; null until saved.</summary>
        private string m_filePath;

        /// <summary>True when the tasks changed after the last load or save.</summary>
        private bool m_modified;

        /// <summary>True while the editing controls are being filled from the selected task.</summary>
        private bool m_updatingControls;

        public TestForm()
        {
            InitializeComponent();
            kindComboBox.Items.AddRange(new object[] { OkCancelBoxTask.KindName, SolveTspProblemTask.KindName });
            RefreshTaskList(-1);
        }

        /// <summary>
        /// Gets the test document shown by this form.
        /// </summary>
        public TestDocument Document
        {
            get { return m_document; }
        }

        /// <summary>
        /// Gets or sets the file of the test; null until saved. Setting it marks the document as
        /// saved (it was just loaded from or saved to that file) and shows the tasks again.
        /// </summary>
        public string FilePath
        {
            get { return m_filePath; }
            set
            {
                m_filePath = value;
                m_modified = false;
                RefreshTaskList(tasksListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Gets the title: the test file's name, or "Untitled Test" before it is saved.
        /// </summary>
        public override string Title
        {
            get { return m_filePath == null ? "Untitled Test" : Path.GetFileName(m_filePath); }
        }

        /// <summary>
        /// The tool strip merged into the main window's: its Save button replaces the main one.
        /// </summary>
        public override ToolStrip MainToolStrip
        {
            get { return mainToolStrip; }
        }

        /// <summary>
        /// Lists the tasks again, selects the one at the given index (if any) and refreshes the title.
        /// </summary>
        private void RefreshTaskList(int selectedIndex)
        {
            tasksListBox.BeginUpdate();
            tasksListBox.Items.Clear();
            for (int i = 0; i < m_document.Tasks.Count; i++)
                tasksListBox.Items.Add(DescribeTask(i));
            tasksListBox.EndUpdate();
            tasksListBox.SelectedIndex = Math.Min(selectedIndex, m_document.Tasks.Count - 1);
            Text = Title;
            UpdateEditingControls();
        }

        /// <summary>
        /// The list text of task i, e.g. "2. Problem map.tspx".
        /// </summary>
        private string DescribeTask(int i)
        {
            return (i + 1) + ". " + m_document.Tasks[i].Kind + " " + m_document.Tasks[i].File;
        }

        /// <summary>
        /// Fills the kind and file controls from the selected task and enables the buttons that
        /// apply to it.
        /// </summary>
        private void UpdateEditingControls()
        {
            int index = tasksListBox.SelectedIndex;
            m_updatingControls = true;
            kindComboBox.SelectedItem = index < 0 ? null : m_document.Tasks[index].Kind;
            fileTextBox.Text = index < 0 ? "" : m_document.Tasks[index].File;
            m_updatingControls = false;
            kindComboBox.Enabled = fileTextBox.Enabled = removeButton.Enabled = index >= 0;
            moveUpButton.Enabled = index > 0;
            moveDownButton.Enabled = index >= 0 && index < m_document.Tasks.Count - 1;
        }

        /// <summary>
        /// Records a change of the task at the given index.
        /// </summary>
        private void TaskChanged(int index)
        {
            m_modified = true;
            tasksListBox.Items[index] = DescribeTask(index);
        }

        private void tasksListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEditingControls();
        }

        /// <summary>
        /// Changing the kind replaces the selected task with one of the new kind and the same file.
        /// </summary>
        private void kindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = tasksListBox.SelectedIndex;
            string kind = kindComboBox.SelectedItem as string;
            if (m_updatingControls || index < 0 || kind == null || kind == m_document.Tasks[index].Kind)
                return;
            m_document.Tasks[index] = TestTask.Create(kind, m_document.Tasks[index].File);
            TaskChanged(index);
        }

        private void fileTextBox_TextChanged(object sender, EventArgs e)
        {
            int index = tasksListBox.SelectedIndex;
            if (m_updatingControls || index < 0)
                return;
            m_document.Tasks[index].File = fileTextBox.Text.Trim();
            TaskChanged(index);
        }

        /// <summary>
        /// Adds a problem task with no file yet after the selected task (or at the end) and selects
        /// it, ready for its file to be typed.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            int index = tasksListBox.SelectedIndex < 0 ? m_document.Tasks.Count : tasksListBox.SelectedIndex + 1;
            m_document.Tasks.Insert(index, new SolveTspProblemTask(""));
            m_modified = true;
            RefreshTaskList(index);
            fileTextBox.Focus();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            int index = tasksListBox.SelectedIndex;
            m_document.Tasks.RemoveAt(index);
            m_modified = true;
            RefreshTaskList(index);
        }

        private void moveUpButton_Click(object sender, EventArgs e)
        {
            MoveSelectedTask(-1);
        }

        private void moveDownButton_Click(object sender, EventArgs e)
        {
            MoveSelectedTask(1);
        }

        /// <summary>
        /// Swaps the selected task with its neighbour at the given offset and keeps it selected.
        /// </summary>
        private void MoveSelectedTask(int offset)
        {
            int index = tasksListBox.SelectedIndex;
            TestTask task = m_document.Tasks[index];
            m_document.Tasks[index] = m_document.Tasks[index + offset];
            m_document.Tasks[index + offset] = task;
            m_modified = true;
            RefreshTaskList(index + offset);
        }

        /// <summary>
        /// Handles File > Save and the Save button.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SaveTestDocumentCommand(this, false).Execute();
        }

        /// <summary>
        /// Handles File > Save As.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SaveTestDocumentCommand(this, true).Execute();
        }

        /// <summary>
        /// Lists the tasks the document holds when the form is first shown.
        /// </summary>
        private void TestForm_Load(object sender, EventArgs e)
        {
            RefreshTaskList(0);
        }

        /// <summary>
        /// Asks whether to save unsaved changes, as TspForm does: Yes saves (and keeps the form open
        /// when the save did not happen), No discards them, Cancel keeps the form open.
        /// </summary>
        private void TestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Program.MainForm.Automated && m_modified)
            {
                Activate();
                DialogResult result = MessageBox.Show("Save changes to " + Title + "?", "Save Changes?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    e.Cancel = true;
                else if (result == DialogResult.Yes)
                {
                    new SaveTestDocumentCommand(this, false).Execute();
                    // A cancelled file dialog leaves the changes unsaved: the form stays open.
                    if (m_modified)
                        e.Cancel = true;
                }
            }
        }
    }
}
