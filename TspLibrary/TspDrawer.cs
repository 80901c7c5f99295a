/*
 * Draws cities, tours, paths, rectangles and line segments on the Graphics given at construction,
 * using the public colour and size fields, which callers may change between calls. Each draw
 * method turns the element's coordinates into points and passes them to GDI+; DrawDisc draws city
 * markers and tour points, and DrawPolygon draws the closed tour lines with round joins. Pens and
 * brushes made here are disposed after each call, while the shared Pens.Black is not.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using TspLibrary.DocumentModel;
using DrawingColor = System.Drawing.Color;

namespace TspLibrary
{
    /// <summary>
    /// Draws document elements on a Graphics in map units. Its properties start at values that
    /// give a readable drawing, such as a printed page.
    /// </summary>
    public class TspDrawer
    {
        private Graphics m_graphics;

        public DrawingColor CityColor = DrawingColor.Red;
        public int CityRadius = 5;
        public DrawingColor CityBorderColor = DrawingColor.DarkRed;
        public int CityBorderWidth = 1;
        public DrawingColor SelectedCityColor = DrawingColor.Yellow;
        public DrawingColor SelectedCityBorderColor = DrawingColor.Brown;
        public int SelectedCityBorderThickness = 1;
        public DrawingColor TourColor = DrawingColor.Blue;
        public int TourThickness = 2;
        public DrawingColor TourBorderColor = DrawingColor.Black;
        /// <summary>
        /// Zero means DrawTour draws no border line under the tour.
        /// </summary>
        public int TourBorderThickness = 0;
        public DrawingColor TourCityColor = DrawingColor.LightBlue;
        public int TourCityRadius = 2;
        public DrawingColor PathColor = DrawingColor.Black;
        public int PathThickness = 3;

        public TspDrawer(Graphics graphics)
        {
            m_graphics = graphics;
        }

        public void DrawImage(Image image, int x, int y, int width, int height)
        {
            m_graphics.DrawImage(image, x, y, width, height);
        }

        public void DrawCity(DocumentCity2D city)
        {
            DrawDisc(city.X, city.Y, CityRadius, CityColor, CityBorderColor, CityBorderWidth);
        }

        public void DrawSelectedCity(DocumentCity2D city)
        {
            // A selected city keeps the same radius as an ordinary one and differs only in colours
            // and border width.
            DrawDisc(city.X, city.Y, CityRadius, SelectedCityColor, SelectedCityBorderColor, SelectedCityBorderThickness);
        }

        /// <summary>
        /// Draws the closed tour, over a wider line in the border colour when the border has a
        /// thickness, and a small disc at each of its points.
        /// </summary>
        public void DrawTour(DocumentTour2D tour)
        {
            // An empty tour draws nothing, not even discs.
            if (tour.Points.Count == 0)
                return;
            PointF[] points = new PointF[tour.Points.Count];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF(tour.Points[i].X, tour.Points[i].Y);

            // A single point has no edges, so only its disc is drawn.
            if (points.Length > 1)
            {
                if (TourBorderThickness > 0)
                    DrawPolygon(points, TourBorderColor, TourThickness + 2 * TourBorderThickness);
                DrawPolygon(points, TourColor, TourThickness);
            }
            // The discs come after the lines so they sit on top; a border width of 0 makes
            // DrawDisc skip the outline.
            foreach (PointF point in points)
                DrawDisc(point.X, point.Y, TourCityRadius, TourCityColor, TourCityColor, 0);
        }

        /// <summary>Draws the open path through the path's cities.</summary>
        public void DrawPath(Path2D path)
        {
            // Fewer than two cities give no line to draw.
            if (path.Cities.Count < 2)
                return;
            PointF[] points = new PointF[path.Cities.Count];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF((float)path.Cities[i].X, (float)path.Cities[i].Y);
            using (Pen pen = new Pen(PathColor, PathThickness))
            {
                pen.LineJoin = LineJoin.Round;
                m_graphics.DrawLines(pen, points);
            }
        }

        /// <summary>Fills the rectangle with its background colour, if any, and outlines it.</summary>
        public void DrawRectangle(DocumentRectangle rectangle)
        {
            Rectangle bounds = Rectangle.FromLTRB(rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom);
            // Color here resolves to the document's own colour type rather than
            // System.Drawing.Color, which is imported as DrawingColor; null means the rectangle
            // gets no fill.
            Color color = rectangle.BackgroundColor;
            if (color != null)
            {
                using (Brush brush = new SolidBrush(DrawingColor.FromArgb(color.Alpha, color.Red, color.Green, color.Blue)))
                    m_graphics.FillRectangle(brush, bounds);
            }
            // The outline is drawn after the fill so the fill does not cover it.
            m_graphics.DrawRectangle(Pens.Black, bounds);
        }

        public void DrawLineSegment(DocumentLineSegment segment)
        {
            m_graphics.DrawLine(Pens.Black, (float)segment.Start.X, (float)segment.Start.Y, (float)segment.End.X, (float)segment.End.Y);
        }

        private void DrawPolygon(PointF[] points, DrawingColor color, int thickness)
        {
            using (Pen pen = new Pen(color, thickness))
            {
                pen.LineJoin = LineJoin.Round;
                m_graphics.DrawPolygon(pen, points);
            }
        }

        private void DrawDisc(float x, float y, int radius, DrawingColor fill, DrawingColor border, int borderWidth)
        {
            // The box is centred on (x, y): radius 5 at (100, 40) gives a 10 by 10 box from (95,
            // 35).
            RectangleF bounds = new RectangleF(x - radius, y - radius, 2 * radius, 2 * radius);
            using (Brush brush = new SolidBrush(fill))
                m_graphics.FillEllipse(brush, bounds);
            if (borderWidth > 0)
            {
                using (Pen pen = new Pen(border, borderWidth))
                    m_graphics.DrawEllipse(pen, bounds);
            }
        }
    }
}
