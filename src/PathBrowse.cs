/*
 * A fixed-height path picker: the text box holds the path, and the Browse button opens an
 * open-file, save-file or folder dialog chosen by BrowseType. Filter, FilterIndex and
 * DefaultExtension are read only when a file dialog is built on each click, so changes to them
 * take effect on the next click. Path has no backing field and reads and writes the text box
 * directly, so text the user types and paths picked in a dialog share one store.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TspApplication
{
    public partial class PathBrowse : UserControl
    {
        public PathBrowse()
        {
            InitializeComponent();

            // The defaults are open-file mode, no filter and the first filter entry, since the
            // dialogs' FilterIndex counts from 1.
            m_browseType = BrowseType.OpenFile;
            m_filter = null;
            m_filterIndex = 1;
        }

        private void FileBrowse_Resize(object sender, EventArgs e)
        {
            // Keeps the control one row tall whatever size the host or designer gives it. 23
            // matches the button's height, and setting Height raises Resize again, which then
            // passes the check.
            if (Height != 23)
                Height = 23;
        }

        private void FileBrowse_Load(object sender, EventArgs e)
        {

        }

        //
        // Properties
        //

        private BrowseType m_browseType;
        [Browsable(true), DefaultValue(BrowseType.OpenFile)]
        public BrowseType BrowseType
        {
            get
            {
                return m_browseType;
            }
            set
            {
                m_browseType = value;
            }
        }

        private string m_filter;
        [Browsable(true), DefaultValue("")]
        public string Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
            }
        }

        private int m_filterIndex;
        [Browsable(true), DefaultValue(1)]
        public int FilterIndex
        {
            get
            {
                return m_filterIndex;
            }
            set
            {
                m_filterIndex = value;
            }
        }

        [Browsable(true), DefaultValue("")]
        public string Path
        {
            get
            {
                return pathTextBox.Text;
            }
            set
            {
                // Setting Path in code does not raise PathChanged; only the Browse click handler
                // raises it.
                pathTextBox.Text = value;
            }
        }

        private string m_defaultExtension;
        [Browsable(true), DefaultValue("")]
        public string DefaultExtension
        {
            get
            {
                return m_defaultExtension;
            }
            set
            {
                m_defaultExtension = value;
            }
        }

        //
        // Events
        //

        public event EventHandler PathChanged;
        /// <summary>
        /// After the switch, PathChanged fires even when the dialog was cancelled and Path is
        /// unchanged, so handlers cannot assume the path is new.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            // Each click creates a new dialog, configures it from the current properties and
            // disposes it, and Path changes only when the dialog returns OK.
            switch (m_browseType)
            {
                case TspApplication.BrowseType.OpenFile:
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = m_filter;
                    openFileDialog.FilterIndex = m_filterIndex;
                    // RestoreDirectory makes the dialog put the process's current directory back
                    // after it closes.
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.DefaultExt = m_defaultExtension;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                        Path = openFileDialog.FileName;
                    openFileDialog.Dispose();
                    break;
                case TspApplication.BrowseType.SaveFile:
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = m_filter;
                    saveFileDialog.FilterIndex = m_filterIndex;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.DefaultExt = m_defaultExtension;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        Path = saveFileDialog.FileName;
                    saveFileDialog.Dispose();
                    break;
                case TspApplication.BrowseType.OpenDirectory:
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    // The folder dialog opens at the current path text, so browsing again starts
                    // from the previous choice or from what the user typed.
                    folderDialog.SelectedPath = Path;
                    folderDialog.ShowNewFolderButton = true;
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                        Path = folderDialog.SelectedPath;
                    folderDialog.Dispose();
                    break;
                default:
                    // Reached only if BrowseType holds a value outside its three named members,
                    // for example one cast from an int.
                    throw new Exception("Unrecognized browse type.");
            }

            // Notify the host of path changes
            if (PathChanged != null)
                PathChanged(this, new EventArgs());
        }
    }
}
