/*
 * Abstract base for commands: each subclass supplies a Title and an Execute method, and may set
 * Aborted, which starts false and only subclasses can change.
 */
namespace TspApplication.Commands
{
    public abstract class Command
    {
        public abstract string Title
        {
            get;
        }

        public Command()
        {
            m_aborted = false;
        }

        public abstract void Execute();

        public bool Aborted
        {
            get
            {
                return m_aborted;
            }
            protected set
            {
                m_aborted = value;
            }
        }

        private bool m_aborted;
    }
}
