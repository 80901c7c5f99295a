/*
 * Clusters the document's cities with the optimal K-means clusterer on a worker started through
 * ProgressIndicator.WaitOn, then draws each cluster as a centroid square with segments to its
 * cities. The cluster-count range lives in fields so DoWork can read it, and DoWork hands its
 * result back through m_clusters, which the finally block resets so no result outlives one run.
 */
using System;
using TspLibrary;
using TspApplication.Dialogs;
using System.Windows.Forms;
using System.Threading;

namespace TspApplication.Commands
{
  class CalculateOptimalKMeansCommand : TspFormCommand
  {
    /// <summary>
    /// Written by DoWork and read by ExecuteOnForm once WaitOn returns; null outside a run.
    /// </summary>
    private Cluster2D[] m_clusters = null;
    private int m_minClusterCount;
    private int m_maxClusterCount;

    public CalculateOptimalKMeansCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Calculate Optimal K-Means"; }
    }

    protected override void ExecuteOnForm()
    {
      using (KMeansCalculationOptionsDialog dlg = new KMeansCalculationOptionsDialog())
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          throw new CommandAbortedException();
        m_minClusterCount = dlg.MinClusterCount;
        m_maxClusterCount = dlg.MaxClusterCount;
      }

      if (Document.Cities.Count < m_minClusterCount || Document.Cities.Count < m_maxClusterCount)
      {
        MessageBox.Show("There must be at least as many cities on the map as KMeans clusters.",
            "Error Calculating KMeans", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new CommandAbortedException();
      }

      try
      {
        // A false return from WaitOn is treated as an abort, and nothing is drawn.
        bool aborted = !ProgressIndicator.WaitOn("Calculating Optimal K-Means", new ThreadStart(DoWork), true);
        if (aborted)
          throw new CommandAbortedException();

        Document.Rectangles.Clear();
        Document.LineSegments.Clear();
        foreach (Cluster2D cluster in m_clusters)
        {
          // Same 40-by-40 centroid square as the approximate command, but with no background
          // colour set.
          Document.Rectangles.Add(new DocumentRectangle(cluster.Centroid - new Point2D(20, 20), cluster.Centroid + new Point2D(20, 20)));

          foreach (Point2D city in cluster.Points)
            Document.LineSegments.Add(new DocumentLineSegment(cluster.Centroid, city));
        }
      }
      finally
      {
        m_clusters = null;
      }
    }

    private void DoWork()
    {
      // Do the clustering
      OptimalKMeansClusterer clusterer = new OptimalKMeansClusterer();
      Map2D map = Document.GetMap();
      m_clusters = clusterer.SolveAndDetermineClusterCount(map.Cities, m_minClusterCount, m_maxClusterCount);
    }
  }
}
