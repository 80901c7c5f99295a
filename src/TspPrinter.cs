using System;
using System.Windows.Forms;

using TspApplication.Dialogs;
using TspLibrary;
using TspLibrary.DocumentModel;

namespace TspApplication
{
    /// <summary>
    /// Holds the scaling options across Print calls, so the choices made in the options dialog are
    /// reused for later prints and previews.
    /// </summary>
    class TspPrinter
    {
        private System.Drawing.Printing.PrintDocument m_printDocument;

        private TspDocument m_tspDocument;
        private ScalingOptions m_scalingOptions;

        /// <summary>Provides support for printing a TSP document.</summary>
        public TspPrinter()
        {
            m_printDocument = new System.Drawing.Printing.PrintDocument();
            m_printDocument.PrintPage += this.m_printDocument_PrintPage;

            m_scalingOptions = new ScalingOptions();
        }

        /// <summary>Initiates printing of the given document.</summary>
        /// <param name="document">The document to print.</param>
        /// <param name="showDialogs">
        ///   True to show dialogs before printing that allow the user to specify various printing
        ///   parameters.
        /// </param>
        /// <param name="showPreview">True to show the print preview window, otherwise false.</param>
        public void Print(TspDocument document, bool showDialogs, bool showPreview)
        {
            try
            {
                // The PrintPage handler reads the document from this field, so it must be set
                // before any preview or print runs; the finally block clears it again.
                m_tspDocument = document;

                // Show the TSP-specific printing options dialog
                if (showDialogs == true)
                {
                    using (TspPrintOptionsDialog form = new TspPrintOptionsDialog())
                    {
                        form.ScalingOptions = m_scalingOptions;

                        // Cancelling the options dialog ends the whole print, and the scaling
                        // options kept from the last time stay unchanged.
                        if (form.ShowDialog() != DialogResult.OK)
                            return;

                        m_scalingOptions = form.ScalingOptions;
                    }
                }

                // Mono's preview and print dialogs leave their print controller on the document,
                // where it would take over the next print or preview: each starts from the standard one.
                m_printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();

                // The preview dialog renders through the same PrintPage handler, so previewing
                // reads m_tspDocument and m_scalingOptions just as printing does.
                if (showPreview == true) // Show the print preview window
                {
                    using (PrintPreviewDialog form = new PrintPreviewDialog())
                    {
                        form.Document = m_printDocument;
                        form.ShowDialog();
                    }
                }
                else
                {
                    // Show the standard print dialog
                    if (showDialogs == true)
                    {
                        using (PrintDialog form = new PrintDialog())
                        {
                            form.Document = m_printDocument;

                            if (form.ShowDialog() != DialogResult.OK)
                                return;
                        }
                    }

                    // Without dialogs this prints straight to the printer settings already held by
                    // the print document, such as those chosen in PrintSetup.
                    m_printDocument.Print();
                }
            }
            finally
            {
                // Clean up
                m_tspDocument = null;
            }
        }

        /// <summary>Shows the page setup dialog for the print document.</summary>
        public void PrintSetup()
        {
            // The page setup dialog edits the settings of the shared print document, so later
            // Print calls use the margins and paper chosen here.
            using (PageSetupDialog form = new PageSetupDialog())
            {
                form.Document = m_printDocument;

                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
        }

        private void m_printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // An empty map size would make the automatic scaling factor divide by zero.
            if (m_tspDocument.MapSize == Size2D.Empty)
                throw new Exception("Cannot print document because its size is unknown.");

            // e.Graphics is positioned at the upper-left corner of the printable area,
            // but all the code in TspDrawer assumes that the origin is the upper-left
            // corner of the page, so change the coordinate system of e.Graphics to conform
            // to TspDrawer.
            e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);

            if (m_scalingOptions.AutomaticScaling == true)
            {
                // Scale the document to fit onto the page (as long as the option is set).
                // Use the larger dimension of the document (w or h) and compare it to
                // the smaller dimension of the printable area (w or h) so that the entire
                // document will fit regardless of how it is rotated.
                float max = Math.Max(m_tspDocument.MapSize.Width, m_tspDocument.MapSize.Height);
                float min = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height);
                // For example, a 1000 by 500 map on a page area of 650 by 900 gives 650 / 1000, so
                // a factor of 0.65.
                float factor = min / max;
                // A factor of exactly 1 never scales, and a shrink or grow only happens when its
                // own option allows it.
                if ((factor < 1 && m_scalingOptions.ShrinkToFit == true) ||
                    ((factor > 1 && m_scalingOptions.GrowToFit == true)))
                    e.Graphics.ScaleTransform(factor, factor);
            }
            else
            {
                // The user entered a custom scaling factor
                e.Graphics.ScaleTransform(
                    (float)m_scalingOptions.CustomScalingFactor,
                    (float)m_scalingOptions.CustomScalingFactor);
            }
            
            TspDrawer drawer = new TspDrawer(e.Graphics);

            // The drawing order sets the layering: cities first, then tours, rectangles and line
            // segments on top.
            for (int i = 0; i < m_tspDocument.Cities.Count; i++)
                drawer.DrawCity(m_tspDocument.Cities[i]);

            for (int i = 0; i < m_tspDocument.Tours.Count; i++)
                drawer.DrawTour(m_tspDocument.Tours[i]);

            for (int i = 0; i < m_tspDocument.Rectangles.Count; i++)
                drawer.DrawRectangle(m_tspDocument.Rectangles[i]);

            for (int i = 0; i < m_tspDocument.LineSegments.Count; i++)
                drawer.DrawLineSegment(m_tspDocument.LineSegments[i]);

            // The whole document is always printed on a single page.
            e.HasMorePages = false;
        }
    }
}
