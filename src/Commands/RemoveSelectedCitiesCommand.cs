/*
 * Removes one city, the one at the view's selected index as read at execution time rather than at
 * creation.
 */
using TspLibrary;

namespace TspApplication.Commands
{
  class RemoveSelectedCitiesCommand : TspFormCommand
  {
    public RemoveSelectedCitiesCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Remove city"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.Cities.RemoveAt(View.SelectedCityIndex);
    }
  }
}
