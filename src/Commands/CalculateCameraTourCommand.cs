/*
 * Computes a camera pyramid tour over the document's cities, or over its image when there are no
 * cities, and adds the final tour and any intermediate tours to the document's tour list. The
 * solver instance given to the options dialog is the same one used to solve; a cancelled dialog or
 * a TspSolverException aborts the command.
 */
using System;
using TspLibrary;
using TspApplication.Dialogs;
using System.Windows.Forms;

namespace TspApplication.Commands
{
  class CalculateCameraTourCommand : TspFormCommand
  {
    public CalculateCameraTourCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Calculate Camera Tour"; }
    }

    protected override void ExecuteOnForm()
    {
      // Stops when there is exactly one city, or when there are no cities and no image; zero
      // cities with an image is allowed.
      if (Document.Cities.Count < 2 && (Document.Cities.Count != 0 || Document.Image == null))
      {
        MessageBox.Show("The document must contain at least 2 cities or an image so that the Camera Pyramid tour can be computed.");
        throw new CommandAbortedException();
      }

      Map2D map = Document.GetMap();

      CameraPyramidTspSolver solver = new CameraPyramidTspSolver();

      using (CameraPyramidSolverOptionsDialog dlg = new CameraPyramidSolverOptionsDialog())
      {
        dlg.MultipleProblemConfiguration = false;
        dlg.Solver = solver;
        if (dlg.ShowDialog() != DialogResult.OK)
          throw new CommandAbortedException();
      }

      Tour2D tour;
      try
      {
          // Cities take precedence: the image is only used when the map has no cities.
          if(map.Cities.Count > 0)
            tour = solver.Solve(map.Cities);
          else
            tour = solver.Solve(Document.Image);
      }
      catch (TspSolverException e)
      {
        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new CommandAbortedException();
      }

      DocumentTour2D documentTour2D = new DocumentTour2D(tour);
      documentTour2D.Name = "Camera Tour";
      Document.Tours.Add(documentTour2D);

      if (solver.IntermediateTours != null)
      {
        foreach (Tour2D intT in solver.IntermediateTours)
        {
          DocumentTour2D documentIntT = new DocumentTour2D(intT);
          documentIntT.Name = "Camera Intermediate Tour";
          Document.Tours.Add(documentIntT);
        }
      }

      // Runs after all tours are added, handing the document to the current IntermediateResults.
      IntermediateResults.Current.MoveGroupsToDocument(Document);
    }
  }
}
