/*
 * Lets the user edit the map size in a dialog preloaded with the current size, and writes the new
 * size back only when OK is pressed.
 */
using TspApplication.Dialogs;
using System.Windows.Forms;

namespace TspApplication.Commands
{
	class ConfigureMapCommand : TspFormCommand
	{
		public ConfigureMapCommand(TspForm form) : base(form) { }

		public override string Title { get { return "Configure Map"; } }

		protected override void ExecuteOnForm()
		{
			using (MapConfigurationDialog dlg = new MapConfigurationDialog())
			{
				dlg.MapSize = Document.MapSize;
				if (dlg.ShowDialog() != DialogResult.OK)
					throw new CommandAbortedException();

				View.Document.MapSize = dlg.MapSize;
			}
		}
	}
}
