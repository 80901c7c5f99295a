using System.Linq;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication.Commands
{
    /// <summary>
    /// Command that removes the image from a TspView.
    /// </summary>
    class ClearImageCommand : TspFormCommand
    {
        /// <summary>
        /// Construct a command that will clear the background image for the specified TspForm.
        /// </summary>
        /// <param name="form">TspForm that identifies the document.</param>
        public ClearImageCommand( TspForm form )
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
                return "Clear Image";
            }
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override void ExecuteOnForm()
        {
            // Runs inside the base class undo point, so clearing the image can be undone like any
            // other edit.
            Document.Image = null;
        }
    }
}
