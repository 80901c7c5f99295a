using System;
using System.Windows.Forms;

namespace TspApplication
{
    static class Program
    {
        /// <summary>
        /// The main window for the application. This property is provided for ease of
        /// access after the application has been started.
        /// </summary>
        private static MainForm s_mainForm;
        /// <summary>
        /// Stays null until Main has created the window, so code that runs before Application.Run
        /// starts cannot use this property.
        /// </summary>
        public static MainForm MainForm
        {
            get { return s_mainForm; }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default must be set before the first window is
            // created, so these calls come first.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Initialize the main window
            s_mainForm = new MainForm();

            // Have the application run the main window until it is closed
            Application.Run(s_mainForm);
        }
    }
}
