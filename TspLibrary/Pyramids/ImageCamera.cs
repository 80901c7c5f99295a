using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TspLibrary.Pyramids
{
    /// <summary>
    /// A camera whose photos give the darkness of an image: 0 for white or transparent, 1 for black.
    /// The image lies at the map's origin, one image pixel to a map unit; all around it is white.
    /// </summary>
    public class ImageCamera : Camera
    {
        private double[,] m_darkness;

        /// <summary>Reads the darkness of every pixel of the image once; the image is not kept.</summary>
        public ImageCamera(Bitmap image)
        {
            int width = image.Width, height = image.Height;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] argb = new int[data.Stride / 4 * height];
            try
            {
                Marshal.Copy(data.Scan0, argb, 0, argb.Length);
            }
            finally
            {
                image.UnlockBits(data);
            }

            m_darkness = new double[width, height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int pixel = argb[y * data.Stride / 4 + x];
                    int alpha = (pixel >> 24) & 255, red = (pixel >> 16) & 255, green = (pixel >> 8) & 255, blue = pixel & 255;
                    m_darkness[x, y] = (1 - (red + green + blue) / 765.0) * alpha / 255.0;
                }
            }
        }

        /// <summary>
        /// Each pixel holds the mean darkness of the image over the pixel's area, the image's pixels
        /// weighted by how much of them the pixel covers.
        /// </summary>
        public override double[,] TakePhoto(double xMin, double xMax, int xPixels, double yMin, double yMax, int yPixels)
        {
            double[,] photo = new double[xPixels, yPixels];
            double width = (xMax - xMin) / xPixels, height = (yMax - yMin) / yPixels;
            if (width <= 0 || height <= 0)
                return photo;

            for (int i = 0; i < xPixels; i++)
            {
                double x0 = xMin + i * width, x1 = x0 + width;
                for (int j = 0; j < yPixels; j++)
                {
                    double y0 = yMin + j * height, y1 = y0 + height, sum = 0;
                    for (int px = Math.Max(0, (int)Math.Floor(x0)); px < Math.Min(m_darkness.GetLength(0), x1); px++)
                    {
                        double overlapX = Math.Min(x1, px + 1) - Math.Max(x0, px);
                        for (int py = Math.Max(0, (int)Math.Floor(y0)); py < Math.Min(m_darkness.GetLength(1), y1); py++)
                            sum += m_darkness[px, py] * overlapX * (Math.Min(y1, py + 1) - Math.Max(y0, py));
                    }
                    photo[i, j] = sum / (width * height);
                }
            }
            return photo;
        }
    }
}
