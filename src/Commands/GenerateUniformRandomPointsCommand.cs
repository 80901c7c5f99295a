/*
 * Generates uniformly placed random cities for the current map size and appends them to the
 * document, so existing cities stay. The generator is given to the options dialog before it is
 * shown, and generation happens only after OK.
 */
using TspApplication.Dialogs;
using TspLibrary;

namespace TspApplication.Commands
{
  class GenerateUniformRandomPointsCommand : TspFormCommand
  {
    public GenerateUniformRandomPointsCommand(TspForm form)
      : base(form)
    { }

    public override string Title
    {
      get { return "Generate Uniform Points"; }
    }

    protected override void ExecuteOnForm()
    {
      UniformMapGenerator generator = new UniformMapGenerator();
      generator.MapSize = Document.MapSize;

      using (UniformPointsGeneratorOptions dlg = new UniformPointsGeneratorOptions())
      {
        dlg.Generator = generator;
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
          throw new CommandAbortedException();
      }

      Map2D generatedMap = generator.Generate();
      foreach (Point2D city in generatedMap.Cities)
        Document.Cities.Add(new DocumentCity2D(city));
    }
  }
}
