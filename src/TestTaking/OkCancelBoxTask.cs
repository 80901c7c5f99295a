namespace TspApplication
{
    /// <summary>
    /// A task that shows the text of a file in a message box with OK and Cancel.
    /// </summary>
    public class OkCancelBoxTask : TestTask
    {
        internal const string KindName = "Message";

        private string m_contentFile;

        public OkCancelBoxTask(string contentFile)
        {
            m_contentFile = contentFile;
        }

        /// <summary>
        /// The text file whose content is shown, relative to the folder of the test's files.
        /// </summary>
        public string ContentFile
        {
            get { return m_contentFile; }
            set { m_contentFile = value; }
        }

        internal override string Kind
        {
            get { return KindName; }
        }

        internal override string File
        {
            get { return ContentFile; }
            set { ContentFile = value; }
        }
    }
}
