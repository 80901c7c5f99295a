using System.Windows.Forms;

namespace TspApplication
{
    /// <summary>
    /// Enumerates the types of file dialogs that may be created.
    /// </summary>
    public enum BrowseType
    {
        /// <summary>
        /// Names the kind of dialog to create: opening a file, saving one, or choosing a directory.
        /// </summary>
        OpenFile,
        SaveFile,
        OpenDirectory
    }
}
