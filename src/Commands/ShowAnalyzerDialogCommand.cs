/*
 * Shows the analyzer dialog modally as a global command, not tied to any form, and disposes it
 * once closed.
 */
using TspApplication.Dialogs;

namespace TspApplication.Commands
{
    class ShowAnalyzerDialogCommand : GlobalCommand
    {
      public override string Title
      {
        get { return "Show Analyzer"; }
      }

      protected override void InternalExecute()
      {
        using (AnalyzerDialog dialog = new AnalyzerDialog())
          dialog.ShowDialog();
      }
    }
}
