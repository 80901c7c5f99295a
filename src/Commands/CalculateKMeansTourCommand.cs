/*
 * Computes a K-means pyramid tour over the document's cities after the user sets the solver's
 * options, then adds the final tour and each intermediate tour the solver exposes to the document.
 * Fewer than two cities, a cancelled dialog or a TspSolverException all abort the command with
 * CommandAbortedException.
 */
using System;
using TspLibrary;
using TspApplication.Dialogs;
using System.Windows.Forms;

namespace TspApplication.Commands
{
  class CalculateKMeansTourCommand : TspFormCommand
  {
    public CalculateKMeansTourCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Calculate KMeans Tour"; }
    }

    protected override void ExecuteOnForm()
    {
      if (Document.Cities.Count < 2)
      {
        MessageBox.Show("The document must contain at least 2 cities so that the KMeans Pyramid tour can be computed.");
        throw new CommandAbortedException();
      }

      Map2D map = Document.GetMap();

      KMeansPyramidTspSolver solver = new KMeansPyramidTspSolver();

      using (PyramidSolverOptionsDialog dialog = new PyramidSolverOptionsDialog())
      {
        dialog.MultipleProblemConfiguration = false;
        // This instance, given to the dialog before it is shown, is the one solved below.
        dialog.Solver = solver;
        if (dialog.ShowDialog() != DialogResult.OK)
          throw new CommandAbortedException();
      }

      Tour2D tour;
      try
      {
        tour = solver.Solve(map.Cities);
      }
      catch (TspSolverException e)
      {
        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new CommandAbortedException();
      }

      DocumentTour2D documentTour2D = new DocumentTour2D(tour);
      documentTour2D.Name = "KMeans Tour";
      Document.Tours.Add(documentTour2D);

      // IntermediateTours may be null, in which case only the final tour is added.
      if (solver.IntermediateTours != null)
      {
        foreach (Tour2D intT in solver.IntermediateTours)
        {
          DocumentTour2D documentIntT = new DocumentTour2D(intT);
          documentIntT.Name = "KMeans Intermediate Tour";
          Document.Tours.Add(documentIntT);
        }
      }
    }
  }
}
