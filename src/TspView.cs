/*
 * Displays a TSP document in a zoomable control and turns mouse input into city, whitespace and
 * canvas events for tools to handle. Painting and hit testing share one mapping: control pixels
 * are divided by Zoom/100, then a margin of m_cityRadius is subtracted, so cities on the map edge
 * are fully drawn and clickable. The view subscribes to its document's events so it can repaint
 * and keep SelectedCityIndex on the same city when cities are removed. The control's size follows
 * the map size and zoom, and the zoom is lowered when that size would be too large.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;

using TspLibrary;
using TspLibrary.DocumentModel;

namespace TspApplication
{
    public class TspView : UserControl
    {
        // Additional brushes and pens
        private Brush m_cityBrush;
        private Pen m_selectedCityPen;

        // Graphical settings
        private int m_cityRadius;
        private int m_selectedCityOutlineOffset;
        private Pen m_tourPen;
        /// <summary>
        /// Index into Document.Cities of the highlighted city, or -1 for none.
        /// </summary>
        private int m_selectedCityIndex;

        // Document to show in the view
        private TspDocument m_document;

        // Temporary path to be drawn (used while creating a tour).
        private Path2D m_temporaryPath;

        // zoom (percentage)
        private int m_zoom = 100;

        private System.ComponentModel.IContainer components = null;

        // Clicking on cities
        public event EventHandler<CityClickEventArgs> CityClick;
        /// <summary>
        /// Raised when a mouse button is pressed over a city, which in WinForms comes before the
        /// MouseClick that raises CityClick.
        /// </summary>
        public event EventHandler<CityClickEventArgs> CityMouseDown;
        /// <summary>
        /// Carries the original control-coordinate MouseEventArgs, unlike CanvasClick and
        /// OutsideCanvasClick, which carry canvas coordinates.
        /// </summary>
        public event EventHandler<MouseEventArgs> WhitespaceClick;
        public event EventHandler<MouseEventArgs> CanvasClick;
        public event EventHandler<MouseEventArgs> OutsideCanvasClick;
        /// <summary>
        /// Raised only while the pointer is inside the map, with canvas coordinates.
        /// </summary>
        public event EventHandler<MouseEventArgs> CanvasMouseMove;

        private enum Part
        {
            WhiteSpace,
            City,
            OutsideCanvas,
        }

        /// <summary>
        /// Hit-tests a canvas point. Cities are checked first, so a point within m_cityRadius (15)
        /// of a city counts as City even in the margin outside the map: a city at (0,0) and a point
        /// at (-10,0) are 10 apart, so the result is City, not OutsideCanvas.
        /// </summary>
        private Part DeterminePartClicked(Point clickLocation)
        {
            // Check to see if any city was clicked
            for (int i = 0; i < m_document.Cities.Count; i++)
            {
                double distance = Distance(clickLocation, ConvertToPoint(m_document.Cities[i]));
                if (distance <= m_cityRadius)
                    return Part.City;
            }

            // Check to see if it is within the canvas or not
            if (!IsCanvasLocationInDocument(clickLocation))
                return Part.OutsideCanvas;
            else
                return Part.WhiteSpace;
        }

        /// <summary>
        /// Finds the closest city to the given point.
        /// </summary>
        /// <param name="point">The point, in canvas coordinates.</param>
        /// <returns>The closest city to the given point.</returns>
        private DocumentCity2D FindClosestCity(Point point)
        {
            // Starts at -1; callers reach here only after DeterminePartClicked found a city, so at
            // least one city exists and the first pass of the loop sets it. Ties keep the lower
            // index because the comparison is strict.
            int closestIndex = -1;
            double closestDistance = Double.MaxValue;
            for (int i = 0; i < m_document.Cities.Count; i++)
            {
                double distance = Distance(point, ConvertToPoint(m_document.Cities[i]));
                if (distance < closestDistance)
                {
                    closestIndex = i;
                    closestDistance = distance;
                }
            }

            return m_document.Cities[closestIndex];
        }

        /// <summary>
        /// Converts the click to canvas coordinates once and dispatches on the part hit. CityClick
        /// or WhitespaceClick fires first, then CanvasClick for any click that is not outside the
        /// canvas, so subscribers to both see them in that order.
        /// </summary>
        private void TspView_MouseClick(object sender, MouseEventArgs e)
        {
            Point canvasPoint = FormToCanvasLocation(e.Location);

            Part part = DeterminePartClicked(canvasPoint);
            if (part == Part.OutsideCanvas)
            {
                if (OutsideCanvasClick != null)
                    OutsideCanvasClick(
                        this,
                        new MouseEventArgs(e.Button, e.Clicks, canvasPoint.X, canvasPoint.Y, e.Delta));
            }
            else
            {
                // Find the city that was clicked in document coordinates
                if (part == Part.City)
                {
                    // Picks the nearest city, which can differ from the first city within the
                    // radius that DeterminePartClicked found when circles overlap.
                    DocumentCity2D city = FindClosestCity(canvasPoint);
                    if (CityClick != null)
                        CityClick(this, new CityClickEventArgs(city, e.Location, e.Button));
                }
                else if (part == Part.WhiteSpace)
                {
                    if (WhitespaceClick != null)
                        WhitespaceClick(sender, e);
                }

                if (CanvasClick != null)
                    CanvasClick(
                        this,
                        new MouseEventArgs(e.Button, e.Clicks, canvasPoint.X, canvasPoint.Y, e.Delta));
            }
        }

        #region Document wiring

        /// <summary>
        /// Replacing the document moves the four event subscriptions from the old document to the
        /// new one, so the old one no longer drives this view; the control is then resized and
        /// repainted. Null leaves the view blank.
        /// </summary>
        public TspDocument Document
        {
            get { return m_document; }
            set
            {
                if (m_document != null)
                {
                    m_document.Changed -= m_document_Changed;
                    m_document.CityRemoved -= m_document_CityRemoved;
                    m_document.Reloaded -= m_document_Reloaded;
                    m_document.Resized -= m_document_Resized;
                }

                m_document = value;

                if (m_document != null)
                {
                    m_document.Changed += m_document_Changed;
                    m_document.CityRemoved += m_document_CityRemoved;
                    m_document.Reloaded += m_document_Reloaded;
                    m_document.Resized += m_document_Resized;
                }

                ResizeToFitCanvas();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Keeps the selection on the same city: with city 5 selected, removing city 2 shifts it to
        /// 4, removing city 5 clears it to -1, and removing a later city leaves it unchanged.
        /// </summary>
        private void m_document_CityRemoved(object sender, CityEventArgs e)
        {
            if (m_selectedCityIndex > e.CityIndex)
                m_selectedCityIndex--;
            else if (m_selectedCityIndex == e.CityIndex)
                m_selectedCityIndex = -1;
        }

        private void m_document_Changed(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void m_document_Reloaded(object sender, EventArgs e)
        {
            // A reload may replace every city, so no index is kept.
            m_selectedCityIndex = -1;
        }

        private void m_document_Resized(object sender, EventArgs e)
        {
            ResizeToFitCanvas();
        }

        #endregion

        [DefaultValue(-1)]
        public int SelectedCityIndex
        {
            get { return m_selectedCityIndex; }
            set
            {
                // Repaints only when the value changes; the new value is not range-checked.
                if (m_selectedCityIndex != value)
                    this.Invalidate();
                m_selectedCityIndex = value;
            }
        }

        /// <summary>
        /// Draws in layers, later ones on top: background image, cities, visible tours, the
        /// in-progress path, rectangles and line segments, then visible groups.
        /// </summary>
        private void TspView_Paint(object sender, PaintEventArgs e)
        {
            if (m_document == null)
            {
                e.Graphics.Clear(this.BackColor);
                return;
            }

            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Scale first, then translate, so the m_cityRadius shift is in canvas units and scales
            // with everything else; a canvas point p lands at (p + r) * Zoom/100, the inverse of
            // FormToCanvasLocation.
            g.ScaleTransform(m_zoom / 100f, m_zoom / 100f);
            g.TranslateTransform(m_cityRadius, m_cityRadius);

            TspDrawer drawer = new TspDrawer(g);

            drawer.CityColor = Color.Red;
            drawer.CityRadius = m_cityRadius;
            drawer.CityBorderColor = Color.DarkRed;
            drawer.CityBorderWidth = 1;

            drawer.SelectedCityColor = Color.Yellow;
            drawer.SelectedCityBorderColor = Color.Brown;
            drawer.SelectedCityBorderThickness = 1;

            drawer.TourColor = Color.Blue;
            drawer.TourThickness = 3;

            drawer.TourBorderColor = Color.Black;
            drawer.TourBorderThickness = 2;

            drawer.TourCityColor = Color.LightBlue;
            drawer.TourCityRadius = 2;

            drawer.PathColor = Color.Black;
            drawer.PathThickness = 5;

            // The image is stretched to MapSize, starting at the canvas origin.
            if (m_document.Image != null)
                drawer.DrawImage(m_document.Image, 0, 0, m_document.MapSize.Width, m_document.MapSize.Height);

            if (m_document.CitiesVisible)
            {
                for (int i = 0; i < m_document.Cities.Count; i++)
                {
                    if (SelectedCityIndex == i)
                        drawer.DrawSelectedCity(m_document.Cities[i]);
                    else
                        drawer.DrawCity(m_document.Cities[i]);
                }
            }

            for (int i = 0; i < m_document.Tours.Count; i++)
            {
                if (m_document.Tours[i].Visible)
                    drawer.DrawTour(m_document.Tours[i]);
            }

            if (m_temporaryPath != null)
                drawer.DrawPath(m_temporaryPath);

            if (m_document.ShapesVisible)
            {
                for (int i = 0; i < m_document.Rectangles.Count; i++)
                {
                    drawer.DrawRectangle(m_document.Rectangles[i]);
                }

                for (int i = 0; i < m_document.LineSegments.Count; i++)
                {
                    drawer.DrawLineSegment(m_document.LineSegments[i]);
                }
            }

            // Groups are drawn regardless of CitiesVisible and ShapesVisible; only each group's
            // own Visible flag applies.
            foreach (DocumentGroup group in m_document.Groups)
            {
                if (group.Visible)
                    DrawElements(drawer, group.Children);
            }
        }

        /// <summary>
        /// Walks a group tree depth-first; a hidden group hides its whole subtree, and element
        /// types not listed here are skipped.
        /// </summary>
        private static void DrawElements(TspDrawer drawer, IEnumerable<DocumentElement> elements)
        {
            foreach (DocumentElement element in elements)
            {
                if (element is DocumentGroup)
                {
                    if ((element as DocumentGroup).Visible)
                        DrawElements(drawer, (element as DocumentGroup).Children);
                }
                else if (element is DocumentCity2D)
                {
                    drawer.DrawCity(element as DocumentCity2D);
                }
                else if (element is DocumentTour2D)
                {
                    drawer.DrawTour(element as DocumentTour2D);
                }
                else if (element is DocumentRectangle)
                {
                    drawer.DrawRectangle(element as DocumentRectangle);
                }
                else if (element is DocumentLineSegment)
                {
                    drawer.DrawLineSegment(element as DocumentLineSegment);
                }
            }
        }

        #region Coordinate processing code

        /// <summary>
        /// Percentage: 100 draws one canvas unit per pixel, 200 draws two. Setting it resizes the
        /// control, which may set Zoom again, then repaints and raises ZoomChanged.
        /// </summary>
        [DefaultValue(100)]
        public int Zoom
        {
            get { return m_zoom; }
            set
            {
                m_zoom = value;
                ResizeToFitCanvas();
                this.Invalidate();
                if (ZoomChanged != null)
                {
                    ZoomChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Example at Zoom 200 with radius 15: control point (100, 60) becomes (100/2 - 15, 60/2 -
        /// 15) = (35, 15). The int cast truncates toward zero.
        /// </summary>
        private Point FormToCanvasLocation(Point p)
        {
            return new Point(
                (int)(p.X / ((double)Zoom / 100) - m_cityRadius),
                (int)(p.Y / ((double)Zoom / 100) - m_cityRadius));
        }

        /// <summary>
        /// Half-open bounds: x in [0, Width) and y in [0, Height) of MapSize, so the point (Width,
        /// 0) is outside.
        /// </summary>
        private bool IsCanvasLocationInDocument(Point canvasLocation)
        {
            return canvasLocation.X >= 0 && canvasLocation.X < m_document.MapSize.Width &&
                canvasLocation.Y >= 0 && canvasLocation.Y < m_document.MapSize.Height;
        }

        /// <summary>
        /// Sizes the client area to the map plus a radius margin on each side, times the zoom: a
        /// 1000x800 map at Zoom 150 needs 1030x830 * 1.5 = 1545x1245. If either side reaches three
        /// times the primary screen's size, the zoom is lowered to fit the current client size
        /// instead.
        /// </summary>
        public void ResizeToFitCanvas()
        {
            if (m_document != null)
            {
                int newWidth = m_document.MapSize.Width + m_cityRadius * 2;
                int newHeight = m_document.MapSize.Height + m_cityRadius * 2;
                Size newSize = new Size((int)(newWidth * ((double)Zoom / 100)), (int)(newHeight * ((double)Zoom / 100)));
                var screenSize = Screen.PrimaryScreen.Bounds.Size;
                if (newSize.Width < screenSize.Width * 3 && newSize.Height < screenSize.Height * 3)
                {
                    this.ClientSize = newSize;
                }
                else
                {
                    // Calculations here take into account the overall aspect ratio of the view for non-square panels.
                    double widthPercentage = this.ClientSize.Width * 100.0 / newWidth;
                    // Example: needing 1030x830 in a 515x830 client gives 50 and 100 percent, and
                    // the smaller, 50, is used.
                    double heightPercentage = this.ClientSize.Height * 100.0 / newHeight;
                    // Clamped to at least 1 percent; assigning Zoom re-enters this method with the
                    // new value.
                    int percentage = (int)Math.Max(1, Math.Min(widthPercentage, heightPercentage));
                    Zoom = percentage;
                }
            }
        }

        #endregion

        #region Temporary path for tour drawing

        /// <summary>
        /// Raised after every Zoom assignment, even when the value did not change.
        /// </summary>
        public event EventHandler ZoomChanged;

        /// <summary>
        /// Assigning a path repaints, but editing the path's Cities list in place does not, so
        /// callers follow such edits with EndUpdate.
        /// </summary>
        public Path2D TemporaryPath
        {
            get { return m_temporaryPath; }
            set
            {
                m_temporaryPath = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Efficiency improving

        public void BeginUpdate()
        {
        }

        /// <summary>
        /// Repaints the whole control; callers pair it with BeginUpdate around in-place edits of
        /// TemporaryPath.
        /// </summary>
        public void EndUpdate()
        {
            this.Invalidate();
        }

        #endregion

        #region Mouse event code

        /// <summary>
        /// Takes focus on any press so that keyboard events such as KeyDown reach this control.
        /// </summary>
        private void TspView_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            Point canvasPoint = FormToCanvasLocation(e.Location);
            Part part = DeterminePartClicked(canvasPoint);
            if (part == Part.City)
            {
                DocumentCity2D city = FindClosestCity(canvasPoint);
                if (CityMouseDown != null)
                    CityMouseDown(this, new CityClickEventArgs(city, e.Location, e.Button));
            }
        }

        private void TspView_MouseMove(object sender, MouseEventArgs e)
        {
            Point canvasPoint = FormToCanvasLocation(e.Location);
            if (IsCanvasLocationInDocument(canvasPoint))
            {
                if (CanvasMouseMove != null)
                    CanvasMouseMove(
                        this,
                        new MouseEventArgs(e.Button, e.Clicks, canvasPoint.X, canvasPoint.Y, e.Delta));
            }
        }

        #endregion

        #region General UI

        /// <summary>
        /// The radius of 15 sets the hit-test distance, the drawing size of cities and the margin
        /// around the map.
        /// </summary>
        public TspView()
        {
            m_cityBrush = Brushes.Red;
            // The stock pens cannot be modified, so copies are made; these clones belong to the
            // control and are disposed in Dispose.
            m_selectedCityPen = (Pen)Pens.Pink.Clone();
            m_selectedCityPen.Width = 5;
            m_cityRadius = 15;
            m_selectedCityOutlineOffset = 6;
            m_tourPen = (Pen)Pens.Blue.Clone();
            m_tourPen.Width = 5;
            m_tourPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            m_selectedCityIndex = -1;

            InitializeComponent();
        }

        /// <summary>
        /// Sizes the control for a document that was assigned before the control loaded.
        /// </summary>
        private void TspView_Load(object sender, EventArgs e)
        {
            ResizeToFitCanvas();
        }

        #endregion

        #region Utilities

        private static Point ConvertToPoint(DocumentCity2D city)
        {
            return new Point(city.X, city.Y);
        }

        private static Point ConvertToPoint(DocumentTour2DPoint tourPoint)
        {
            return new Point(tourPoint.X, tourPoint.Y);
        }

        /// <summary>
        /// Euclidean distance; for example, (0,0) to (3,4) gives 5.
        /// </summary>
        private static double Distance(Point p1, Point p2)
        {
            return Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Only the cloned pens are disposed; m_cityBrush is a stock brush.
                m_selectedCityPen.Dispose();
                m_tourPen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TspView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DoubleBuffered = true;
            this.Name = "TspView";
            this.Size = new System.Drawing.Size(280, 281);
            this.Load += new System.EventHandler(this.TspView_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TspView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TspView_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TspView_MouseClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TspView_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
