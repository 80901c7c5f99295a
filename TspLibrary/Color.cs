using System;

namespace TspLibrary
{
    /// <summary>
    /// A colour with alpha, each part from 0 to 255, kept by the document for its shapes.
    /// </summary>
    public class Color
    {
        private int m_red;
        private int m_green;
        private int m_blue;
        private int m_alpha;

        public Color(int red, int green, int blue, int alpha)
        {
            m_red = red;
            m_green = green;
            m_blue = blue;
            m_alpha = alpha;
        }

        public int Red { get { return m_red; } }

        public int Green { get { return m_green; } }

        public int Blue { get { return m_blue; } }

        public int Alpha { get { return m_alpha; } }

        /// <summary>
        /// count opaque colours of distinct hues, spread evenly around the colour wheel.
        /// </summary>
        public static Color[] MakeDistinct(int count)
        {
            Color[] colors = new Color[count];
            for (int i = 0; i < count; i++)
            {
                // Hue in sixths of the wheel; full saturation and value.
                double h = 6.0 * i / count;
                int sector = (int)Math.Floor(h);
                int rising = (int)Math.Round(255 * (h - sector));
                int falling = 255 - rising;
                switch (sector)
                {
                    case 0: colors[i] = new Color(255, rising, 0, 255); break;
                    case 1: colors[i] = new Color(falling, 255, 0, 255); break;
                    case 2: colors[i] = new Color(0, 255, rising, 255); break;
                    case 3: colors[i] = new Color(0, falling, 255, 255); break;
                    case 4: colors[i] = new Color(rising, 0, 255, 255); break;
                    default: colors[i] = new Color(255, 0, falling, 255); break;
                }
            }
            return colors;
        }
    }
}
