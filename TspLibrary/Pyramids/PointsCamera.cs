using System.Collections.Generic;

namespace TspLibrary.Pyramids
{
    /// <summary>
    /// A camera whose photos count the cities in each pixel.
    /// </summary>
    public class PointsCamera : Camera
    {
        private IList<Point2D> m_cities;

        public PointsCamera(IList<Point2D> cities)
        {
            m_cities = cities;
        }

        /// <summary>Each pixel holds how many cities lie in it; cities outside the rectangle are left out.</summary>
        public override double[,] TakePhoto(double xMin, double xMax, int xPixels, double yMin, double yMax, int yPixels)
        {
            double[,] photo = new double[xPixels, yPixels];
            foreach (Point2D city in m_cities)
            {
                int x = PixelOf(city.X, xMin, xMax, xPixels);
                int y = PixelOf(city.Y, yMin, yMax, yPixels);
                if (x >= 0 && y >= 0)
                    photo[x, y]++;
            }
            return photo;
        }
    }
}
