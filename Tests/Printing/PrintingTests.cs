using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using Tests.TestTaking;
using TspApplication;
using TspApplication.Dialogs;
using TspLibrary;

namespace Tests.Printing
{
    /// <summary>
    /// File > Quick Print and File > Print of a document with cities, a tour and a rectangle.
    /// Needs a default printer that writes PDF files into ~/PDF: CUPS with cups-pdf (README).
    /// </summary>
    [TestFixture]
    public class PrintingTests : TestRun
    {
        /// <summary>The cities, on a 1000 x 1000 map: too large for the page, so automatic scaling shrinks it.</summary>
        private static readonly List<Point2D> s_cities = new List<Point2D> { new Point2D(100, 100), new Point2D(900, 150), new Point2D(500, 850) };

        /// <summary>The middle of the tour's first edge and a point of the rectangle's left side.</summary>
        private static readonly Point2D[] s_lines = { new Point2D(500, 125), new Point2D(100, 940) };

        /// <summary>A point of the map that nothing is drawn on.</summary>
        private static readonly Point2D s_blank = new Point2D(850, 500);

        /// <summary>The folder cups-pdf writes the pages of this user's jobs into.</summary>
        private static readonly string s_pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        private HashSet<string> m_oldPdfs;

        [SetUp]
        public void OpenDocument()
        {
            Assert.IsTrue(new PrinterSettings().IsValid, "No default printer: start cupsd and add the cups-pdf printer (README).");
            Directory.CreateDirectory(s_pdfFolder);
            m_oldPdfs = new HashSet<string>(Directory.GetFiles(s_pdfFolder, "*.pdf"));
            Click("File", "New");
            TspForm form = Active<TspForm>();
            AppHarness.Ui(() =>
            {
                TspDocument document = form.View.Document;
                document.MapSize = new Size2D(1000, 1000);
                s_cities.ForEach(c => document.Cities.Add(new DocumentCity2D(c)));
                document.Tours.Add(new DocumentTour2D(new Tour2D(s_cities, new[] { 0, 1, 2 })));
                document.Rectangles.Add(new DocumentRectangle(new Point2D(100, 900), new Point2D(300, 980)));
            });
        }

        [Test]
        public void QuickPrintShrinksTheDocumentToFitOnePage()
        {
            Click("File", "Quick Print");
            byte[,] page = PrintedPage();
            // Page coordinates are 1/100 inch, one pixel at 100 dpi; the margins are 1 inch.
            double factor = Math.Min(page.GetLength(0) - 200, page.GetLength(1) - 200) / 1000.0;
            AssertDrawnAt(page, factor);
        }

        [Test]
        public void PrintWithCustomScalingPrintsAtTheFactorGiven()
        {
            BeginClick("File", "Print");
            TspPrintOptionsDialog options = AppHarness.WaitForForm<TspPrintOptionsDialog>();
            AppHarness.Ui(() =>
            {
                AppHarness.FindControl<RadioButton>(options, "customScalingRadioButton").Checked = true;
                AppHarness.FindControl<TextBox>(options, "scaleFactorTextBox").Text = "0.5";
            });
            AppHarness.ClickButton(options, "OK");
            AppHarness.ClickButton(AppHarness.WaitForForm(f => f.Text == "Print" && !(f is TspPrintOptionsDialog), "the print dialog"), "OK");
            AssertDrawnAt(PrintedPage(), 0.5);
            PreviewShowsOnePage();
        }

        [Test]
        public void QuickPrintAfterAPreviewPrintsThePage()
        {
            PreviewShowsOnePage();
            QuickPrintShrinksTheDocumentToFitOnePage();
        }

        /// <summary>File > Print Preview, options as they are: its window shows the page, then it is closed.</summary>
        private static void PreviewShowsOnePage()
        {
            BeginClick("File", "Print Preview");
            AppHarness.ClickButton(AppHarness.WaitForForm<TspPrintOptionsDialog>(), "OK");
            PrintPreviewDialog preview = AppHarness.WaitForForm<PrintPreviewDialog>();
            FieldInfo pages = typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic);
            AppHarness.WaitUntil(() => pages.GetValue(preview.PrintPreviewControl) != null, "the preview");
            Assert.AreEqual(1, AppHarness.Ui(() => ((Array)pages.GetValue(preview.PrintPreviewControl)).Length));
            AppHarness.Ui(() => preview.Close());
        }

        /// <summary>
        /// Asserts that the cities, the tour and the rectangle are dark on the page and the blank
        /// point is not, for the map drawn inside 1-inch margins at the given scale.
        /// </summary>
        private static void AssertDrawnAt(byte[,] page, double factor)
        {
            foreach (Point2D point in s_cities.Concat(s_lines))
                Assert.Less(Darkest(page, point, factor), 128, "drawing at " + point.X + ", " + point.Y);
            Assert.Greater(Darkest(page, s_blank, factor), 200, "blank point");
        }

        /// <summary>The darkest grey level within 3 pixels of where a map point lands.</summary>
        private static int Darkest(byte[,] page, Point2D point, double factor)
        {
            int x = (int)Math.Round(100 + point.X * factor), y = (int)Math.Round(100 + point.Y * factor);
            int darkest = 255;
            for (int i = x - 3; i <= x + 3; i++)
                for (int j = y - 3; j <= y + 3; j++)
                    darkest = Math.Min(darkest, page[i, j]);
            return darkest;
        }

        /// <summary>
        /// Waits for the PDF of the job just printed, checks it has one page and returns that page
        /// in grey levels at 100 dpi, indexed [x, y].
        /// </summary>
        private byte[,] PrintedPage()
        {
            string pdf = null;
            for (DateTime end = DateTime.Now.AddSeconds(60); pdf == null; Thread.Sleep(250))
            {
                Assert.Less(DateTime.Now, end, "No PDF appeared in " + s_pdfFolder + ".");
                foreach (string file in Directory.GetFiles(s_pdfFolder, "*.pdf"))
                    if (!m_oldPdfs.Contains(file) && Run("pdfinfo", "\"" + file + "\"").Contains("Pages:"))
                        pdf = file;
            }
            // cups-pdf may still be finishing the file it has started.
            Thread.Sleep(1000);
            StringAssert.IsMatch(@"Pages:\s+1\s", Run("pdfinfo", "\"" + pdf + "\""));
            string prefix = Path.Combine(Folder, "page");
            Run("pdftoppm", "-r 100 -gray -singlefile \"" + pdf + "\" \"" + prefix + "\"");
            File.Delete(pdf);
            return ReadPgm(prefix + ".pgm");
        }

        /// <summary>Runs a program and returns its standard output ("" when it fails).</summary>
        private static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? output : "";
            }
        }

        /// <summary>Reads a binary 8-bit PGM ("P5") into grey levels indexed [x, y].</summary>
        private static byte[,] ReadPgm(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            int position = 0;
            int[] header = new int[4];
            for (int field = 0; field < 4; field++)
            {
                while (char.IsWhiteSpace((char)data[position]))
                    position++;
                int start = position;
                while (!char.IsWhiteSpace((char)data[position]))
                    position++;
                string token = System.Text.Encoding.ASCII.GetString(data, start, position - start);
                header[field] = field == 0 ? (token == "P5" ? 0 : -1) : int.Parse(token);
            }
            Assert.AreEqual(0, header[0], "PGM magic");
            position++;
            byte[,] pixels = new byte[header[1], header[2]];
            for (int y = 0; y < header[2]; y++)
                for (int x = 0; x < header[1]; x++)
                    pixels[x, y] = data[position + y * header[1] + x];
            return pixels;
        }
    }
}
