using TspLibrary;
using NullableGeometry;

namespace TspApplication.Commands
{
    /// <summary>
    /// Base class for commands that act on a form (and its associated document).
    /// </summary>
    public abstract class TspFormCommand : Command
    {
        /// <summary>
        /// The form on which the command is to act.
        /// </summary>
        private TspForm m_form;

        /// <summary>
        /// Construct a command that will act on the specified form.
        /// </summary>
        /// <param name="form">TspForm that identifies the document.</param>
        public TspFormCommand( TspForm form )
        {
            m_form = form;
        }

        /// <summary>
        /// Indicate whether the command changes the document and should be undone.
        /// </summary>
        /// <remarks>
        /// The default value is <code>true</code> for an editing command that should be undone.
        /// However, commands that merely change the display, but do not change the x, y, or text
        /// of any document element (or add or remove any element) should override this to return
        /// <code>false</code>.
        /// </remarks>
        public virtual bool CreatesUndoPoint
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The TspForm on which the command is to act.
        /// </summary>
        protected TspForm Form
        {
            get
            {
                return m_form;
            }
        }

        /// <summary>
        /// The TspView on which the command is to act.
        /// </summary>
        protected TspView View
        {
            get
            {
                return m_form.View;
            }
        }

        /// <summary>
        /// The document on which the command is to act.
        /// </summary>
        protected TspDocument Document
        {
            get
            {
                return m_form.View.Document;
            }
        }

        /// <summary>
        /// Dispatch the execution of the command to the abstract ExecuteOnForm,
        /// implementing the abort mechanism.
        /// </summary>
        public sealed override void Execute()
        {
            try
            {
                // BeginUpdate and EndUpdate are both guarded by the same flag, so a command either
                // opens and closes an undo point or touches neither.
                if( CreatesUndoPoint )
                    Document.BeginUpdate( Title );
                // If this throws CommandAbortedException, EndUpdate is skipped and the catch below
                // rolls the update back; any other exception passes out of this method without
                // EndUpdate or a rollback.
                ExecuteOnForm();
                if( CreatesUndoPoint )
                    Document.EndUpdate();
            }
            catch( CommandAbortedException )
            {
                Aborted = true;
                // Rollback is called even when CreatesUndoPoint is false and no update was begun.
                Document.RollbackUpdate();
            }
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <remarks>
        /// This function is called in try/catch, which catches CommandAbortedException.
        /// Hence, if a conditional execution terminates a command before it is done,
        /// but the command has otherwise not failed, it should throw a
        /// CommandAbortedException so that the erroneous command is not placed on the
        /// undo stack (and so that the user is not given an unnecessary warning message.)
        /// </remarks>
        protected abstract void ExecuteOnForm();
    }
}
