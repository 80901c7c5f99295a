/*
 * Removes the city at an index fixed when the command is created, so that index must still be
 * valid when it runs.
 */
using TspLibrary;

namespace TspApplication.Commands
{
	class RemoveCityCommand : TspFormCommand
	{
    private int m_removeCityIndex;

    public RemoveCityCommand(TspForm form, int removeCityIndex)
      : base(form)
		{
			m_removeCityIndex = removeCityIndex;
		}

    public override string Title
    {
      get { return "Remove city"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.Cities.RemoveAt(m_removeCityIndex);
    }
  }
}
