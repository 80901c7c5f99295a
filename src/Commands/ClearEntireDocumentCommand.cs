/*
 * Empties the whole form document in one step through Document.Clear, unlike the narrower clear
 * commands.
 */
namespace TspApplication.Commands
{
  class ClearEntireDocumentCommand : TspFormCommand
  {
    public ClearEntireDocumentCommand(TspForm form)
      : base(form)
    {  
    }

    public override string Title
    {
      get { return "Clear Everything"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.Clear();
    }
  }
}
