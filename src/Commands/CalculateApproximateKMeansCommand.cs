/*
 * Asks for a cluster-count range, clusters the document's cities with the approximate K-means
 * clusterer by passing that range to SolveAndDetermineClusterCount, and redraws the result as
 * overlay shapes. Earlier rectangles and line segments are cleared first, so only the latest
 * clustering is shown; each cluster becomes a square at its centroid plus one segment from the
 * centroid to every member city.
 */
using System;
using TspLibrary;
using TspApplication.Dialogs;
using System.Windows.Forms;

namespace TspApplication.Commands
{
  class CalculateApproximateKMeansCommand : TspFormCommand
  {
    public CalculateApproximateKMeansCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Calculate Approximate K-Means"; }
    }

    protected override void ExecuteOnForm()
    {
      int minClusterCount, maxClusterCount;
      using (KMeansCalculationOptionsDialog dlg = new KMeansCalculationOptionsDialog())
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          throw new CommandAbortedException();
        minClusterCount = dlg.MinClusterCount;
        maxClusterCount = dlg.MaxClusterCount;
      }

      // Both bounds must not exceed the city count: with 5 cities and a range of 2 to 8 the
      // command stops here.
      if (Document.Cities.Count < minClusterCount || Document.Cities.Count < maxClusterCount)
      {
        MessageBox.Show("There must be at least as many cities on the map as KMeans clusters.",
            "Error Calculating KMeans", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new CommandAbortedException();
      }

      // Do the clustering
      ApproxamateKMeansClusterer clusterer = new ApproxamateKMeansClusterer();
      Map2D map = Document.GetMap();
      Cluster2D[] clusters = clusterer.SolveAndDetermineClusterCount(map.Cities, minClusterCount, maxClusterCount);

      // Draw them on the screen
      Document.Rectangles.Clear();
      Document.LineSegments.Clear();
      foreach (Cluster2D cluster in clusters)
      {
        // A 40-by-40 square centred on the centroid, with corners at the centroid minus and plus
        // (20, 20).
        Document.Rectangles.Add(new DocumentRectangle(
          cluster.Centroid - new Point2D(20, 20),
          cluster.Centroid + new Point2D(20, 20))
        {
          BackgroundColor = new Color(0, 255, 0, 100)
        });

        foreach (Point2D city in cluster.Points)
          Document.LineSegments.Add(new DocumentLineSegment(cluster.Centroid, city));
      }
    }
  }
}
