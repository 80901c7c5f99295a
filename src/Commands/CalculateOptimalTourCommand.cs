/*
 * Solves the document's cities with AutomaticTspSolver on a worker run through
 * ProgressIndicator.WaitOn and adds the result as an optimal tour. DoWork passes the tour back
 * through m_optimalTour, which is cleared afterwards whether or not solving succeeded.
 */
using TspLibrary;
using System.Threading;
using System.Windows.Forms;

namespace TspApplication.Commands
{
  class CalculateOptimalTourCommand : TspFormCommand
  {
    private Tour2D m_optimalTour;

    public CalculateOptimalTourCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Calculate Optimal Tour"; }
    }

    protected override void ExecuteOnForm()
    {
      // An empty map is refused up front with a warning instead of being handed to the solver.
      if (Document.Cities.Count == 0)
      {
        MessageBox.Show("The optimal tour cannot be calculated because the map doesn't contain any cities.",
          "Calculating Optimal Tour", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        throw new CommandAbortedException();
      }

      try
      {
        // A TspSolverException surfacing from WaitOn or from wrapping the tour is shown to the
        // user and turned into an abort.
        try
        {
          ProgressIndicator.WaitOn("Calculating Optimal Tour", new ThreadStart(DoWork), false);

          DocumentTour2D documentTour = new DocumentTour2D(m_optimalTour);
          documentTour.Name = "Optimal Tour";
          documentTour.IsOptimal = true;
          Document.Tours.Add(documentTour);
        }
        catch (TspSolverException e)
        {
          MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          throw new CommandAbortedException();
        }
      }
      finally
      {
        m_optimalTour = null;
      }
    }

    private void DoWork()
    {
      IEucledian2DTspSolver solver = new AutomaticTspSolver();
      Map2D map = Document.GetMap();
      m_optimalTour = solver.Solve(map.Cities);
    }
  }
}
