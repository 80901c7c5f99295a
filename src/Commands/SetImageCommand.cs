using System.Windows.Forms;
using System.Drawing;
using TspLibrary;

namespace TspApplication.Commands
{
    /// <summary>
    /// Command that reads an image file and uses it as the background to a TspView.
    /// </summary>
    class SetImageCommand : TspFormCommand
    {
        /// <summary>
        /// Construct a command that will set the background image for the specified TspForm.
        /// </summary>
        /// <param name="form">TspForm that identifies the document.</param>
        public SetImageCommand( TspForm form )
            : base( form )
        {
        }

        /// <summary>
        /// The name that is displayed on menus for this command.
        /// </summary>
        public override string Title
        {
            get
            {
                return "Set Image";
            }
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override void ExecuteOnForm()
        {
            string fileName;
            // The dialog is disposed before the file is read; only the chosen name is kept past
            // this block.
            using( OpenFileDialog dialog = Dialogs.FileDialogFactory.CreateOpenImageDialog() )
            {
                // A cancelled dialog returns normally rather than aborting, so the undo point
                // opened by the base class is still ended.
                if( dialog.ShowDialog( Program.MainForm ) != DialogResult.OK )
                    return;
                fileName = dialog.FileName;
            }
            // A file that cannot be read as an image throws here, before the document is changed.
            Bitmap image = new Bitmap( fileName );
            Document.Image = image;
        }
    }
}
