/*
 * Clusters a pixel grid sampled from the document and paints the result as rectangles. The grid
 * comes from a camera over the cities when there are any, otherwise over the document image; its
 * resolution and the cluster-count range come from the options dialog. Every grid pixel is
 * clustered, since the mask is all true, then each pixel with a cluster is drawn as a map-space
 * rectangle in its cluster's colour, and each centroid as a 40-unit square in that colour.
 */
using System;
using TspLibrary;
using System.Windows.Forms;
using TspApplication.Dialogs;
using TspLibrary.Pyramids;
using TspLibrary.Performance;

namespace TspApplication.Commands
{
  class ClusterImageCommand : TspFormCommand
  {
    public ClusterImageCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Cluster Image"; }
    }

    protected override void ExecuteOnForm()
    {
      int minClusterCount, maxClusterCount, horizontalPixelCount, verticalPixelCount;
      using (ImageClusteringOptionsDialog dlg = new ImageClusteringOptionsDialog())
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          throw new CommandAbortedException();
        minClusterCount = dlg.MinClusterCount;
        maxClusterCount = dlg.MaxClusterCount;
        horizontalPixelCount = dlg.HorizontalPixelCount;
        verticalPixelCount = dlg.VerticalPixelCount;
      }

      Camera camera;
      Map2D map = Document.GetMap();
      if (Document.Cities.Count > 0)
      {
        // Only checked when cities exist: both bounds of the cluster range must not exceed the
        // city count.
        if (Document.Cities.Count < minClusterCount || Document.Cities.Count < maxClusterCount)
        {
          MessageBox.Show("There must be at least as many cities on the map as KMeans clusters.",
              "Error Calculating Image Clustering", MessageBoxButtons.OK, MessageBoxIcon.Error);
          throw new CommandAbortedException();
        }

        camera = new PointsCamera(map.Cities);
      }
      else if (Document.Image != null)
      {
          camera = new ImageCamera(Document.Image);
      }
      else
      {
          MessageBox.Show("There must either be cities or an image in order to perform clustering..",
              "Error Calculating Image Clustering", MessageBoxButtons.OK, MessageBoxIcon.Error);
          throw new CommandAbortedException();
      }

      var pixelClusterer = new ApproximateKMeansImageClusterer();
      pixelClusterer.ClusterCount = 4;
      // Samples the full map, 0 to width and 0 to height, at the dialog's horizontal and vertical
      // pixel counts.
      double[,] image = camera.TakePhoto(0, map.Size.Width, horizontalPixelCount, 0, map.Size.Height, verticalPixelCount);

      // Build up a mask
      bool[,] mask = new bool[image.GetLength(0), image.GetLength(1)];
      for (int i = 0; i < mask.GetLength(0); i++)
        for (int j = 0; j < mask.GetLength(1); j++)
         mask[i, j] = true;

      ImageClustering imageClustering =
          pixelClusterer.SolveAndDetermineClusterCount(image, mask, 1, minClusterCount, maxClusterCount);

      // Do the clustering
      Document.Rectangles.Clear();
      Document.LineSegments.Clear();


      // Map units per pixel: a map 800 wide sampled with 100 pixels gives 8, so pixel column 3
      // spans x from 24 to 32.
      var pixelToMapScaleX = (double)map.Size.Width / horizontalPixelCount;
      var pixelToMapScaleY = (double)map.Size.Height / verticalPixelCount;


      var colors = Color.MakeDistinct(imageClustering.ClusterCount);
      // Each cluster needs its own colour; fewer distinct colours than clusters ends the command
      // with NotImplementedException.
      if (imageClustering.ClusterCount > colors.Length)
        throw new NotImplementedException();
      for (var i = 0; i < image.GetLength(0); i++)
      {
          for (var j = 0; j < image.GetLength(1); j++)
              if (mask[i, j] && imageClustering.PixelClusters[i, j] != -1)
              {
                  // Pixels whose cluster is -1 are skipped; the rest become rectangles given
                  // horizontal then vertical bounds, truncated to int.
                  var colorRectangle = new DocumentRectangle(
                      (int)(i * pixelToMapScaleX),
                      (int)((i + 1) * pixelToMapScaleX),
                      (int)(j * pixelToMapScaleY),
                      (int)((j + 1) * pixelToMapScaleY));
                  colorRectangle.BackgroundColor = colors[imageClustering.PixelClusters[i, j]];
                  Document.Rectangles.Add(colorRectangle);
              }
       }

       for (var i = 0; i < imageClustering.ClusterCount; i++)
       {
          var centroid = imageClustering.Centroids[i];
          // The +0.5 moves to the centre of the centroid's pixel: with X of 3 and a scale of 8 the
          // centre is 28 and the square spans 8 to 48.
          var documentRectangle = new DocumentRectangle(
              (int)((centroid.X + 0.5) * pixelToMapScaleX - 20),
              (int)((centroid.X + 0.5) * pixelToMapScaleX + 20),
              (int)((centroid.Y + 0.5) * pixelToMapScaleY - 20),
              (int)((centroid.Y + 0.5) * pixelToMapScaleY + 20));
          documentRectangle.BackgroundColor = new Color(colors[i].Red, colors[i].Green, colors[i].Blue, 150);

          Document.Rectangles.Add(documentRectangle);
       }
    }
  }
}
