/*
 * Opens the help file from the Help folder next to the executable through the shell. Any failure
 * is reported in a message box with the error text and is not rethrown, so the command still
 * returns normally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TspApplication.Commands
{
	class ShowHelpCommand : GlobalCommand
	{
		public override string Title
		{
			get { return "Show Help"; }
		}

		protected override void InternalExecute()
		{
			try
			{
				Process.Start(Path.Combine(
					Path.GetDirectoryName(Application.ExecutablePath),
					"Help", "TspApplicationUserReference.mht"));
			}
			catch (Exception e)
			{
				MessageBox.Show("Help failed to launch. Please check that you have properly installed this application." +
					" If this problem persists, try reinstalling the application.\n\nThe reason for this error is: " + e.Message,
					"Error Loading Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
