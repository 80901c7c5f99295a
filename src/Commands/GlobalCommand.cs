using TspLibrary;
using NullableGeometry;

namespace TspApplication.Commands
{
    /// <summary>
    /// Base class for commands that act on the main program, not on a (doc,view) pair.
    /// </summary>
    public abstract class GlobalCommand : Command
    {
        /// <summary>
        /// The main program.
        /// </summary>
        public MainForm MainForm { get { return Program.MainForm; } }

        /// <summary>
        /// Execute the command.
        /// </summary>
        public override void Execute()
        {
            try
            {
                InternalExecute();
            }
            catch( CommandAbortedException )
            {
                // An abort only sets the flag; there is no document here and so nothing to roll
                // back.
                Aborted = true;
            }
        }

        /// <summary>
        /// Unlike <code>Execute</code>, which implements the aborted command mechanism,
        /// <code>InternalExecute</code> does the actual work of the command, which may
        /// throw a <code>CommandAbortedException</code>.
        /// </summary>
        protected abstract void InternalExecute();
    }

}
