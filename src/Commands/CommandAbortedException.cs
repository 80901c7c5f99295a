using System;

namespace TspApplication.Commands
{
    /// <summary>
    /// Thrown while a command runs to stop it without an error, e.g. when the user cancels a
    /// dialog. Command.Execute catches it, marks the command Aborted and rolls back its update.
    /// </summary>
    public class CommandAbortedException : Exception
    {
        public CommandAbortedException()
            : base("The command was aborted.")
        {
        }
    }
}
