/*
 * Clears the shapes of the form's document by calling Document.ClearShapes; the command adds no
 * logic of its own.
 */
namespace TspApplication.Commands
{
  class ClearShapesCommand : TspFormCommand
  {
    public ClearShapesCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Clear Shapes"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.ClearShapes();
    }
  }
}
