/*
 * Calls Tours.Clear on the form's document, emptying its tour list and no other collection.
 */
namespace TspApplication.Commands
{
  class ClearToursCommand : TspFormCommand
  {
    public ClearToursCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Clear Tours"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.Tours.Clear();
    }
  }
}
