namespace TspLibrary.Pyramids
{
    /// <summary>
    /// Takes photos of rectangles of the map: grids of intensities, 0 where there is nothing.
    /// </summary>
    public abstract class Camera
    {
        /// <summary>
        /// A photo of the rectangle [xMin, xMax] x [yMin, yMax] in map units, xPixels wide and
        /// yPixels high, indexed [x, y]. Pixel i covers xMin + i * (xMax - xMin) / xPixels up to the
        /// next pixel; the last pixels also take what lies on xMax or yMax.
        /// </summary>
        public abstract double[,] TakePhoto(double xMin, double xMax, int xPixels, double yMin, double yMax, int yPixels);

        /// <summary>
        /// The pixel, from 0 to pixels - 1, that holds the coordinate, or -1 when the coordinate
        /// lies outside [min, max].
        /// </summary>
        internal static int PixelOf(double value, double min, double max, int pixels)
        {
            if (value < min || value > max)
                return -1;
            int pixel = max > min ? (int)((value - min) / (max - min) * pixels) : 0;
            return pixel < pixels ? pixel : pixels - 1;
        }
    }
}
