using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspLibrary;

namespace Tests.TestTaking
{
    /// <summary>
    /// Base of the fixtures that drive the started program in a working directory of their own:
    /// each test gets a fresh temporary folder as the process's current directory (the test
    /// commands read their study files from there) and a program with no document open.
    /// </summary>
    public abstract class TestRun
    {
        /// <summary>The temporary working directory of the current test.</summary>
        protected string Folder;

        private string m_oldDirectory;

        [SetUp]
        public void MakeWorkingDirectory()
        {
            AppHarness.Start();
            AppHarness.Reset();
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            m_oldDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Folder;
        }

        [TearDown]
        public void RemoveWorkingDirectory()
        {
            AppHarness.Reset();
            Environment.CurrentDirectory = m_oldDirectory;
            Directory.Delete(Folder, true);
        }

        /// <summary>The results folder the study's scoring and the tour input tool count.</summary>
        protected string ResultsFolder
        {
            get { return Path.Combine(Path.Combine(Folder, "No color maps"), "results"); }
        }

        /// <summary>
        /// The item at the given path of texts ('&amp;' and "..." ignored) on the main window's
        /// strips, where the active document's items are merged in.
        /// </summary>
        public static ToolStripItem FindItem(params string[] path)
        {
            return AppHarness.Ui(() =>
            {
                foreach (Control control in AppHarness.MainForm.Controls)
                {
                    ToolStrip strip = control as ToolStrip;
                    ToolStripItem item = strip == null ? null : FindItem(strip.Items, path, 0);
                    if (item != null)
                        return item;
                }
                throw new ArgumentException("No item " + string.Join(" > ", path) + ".");
            });
        }

        private static ToolStripItem FindItem(ToolStripItemCollection items, string[] path, int level)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text.Replace("&", "").Replace("...", "") != path[level])
                    continue;
                if (level == path.Length - 1)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    return FindItem(dropDown.DropDownItems, path, level + 1);
            }
            return null;
        }

        /// <summary>Clicks an item and waits for its handler to return.</summary>
        public static void Click(params string[] path)
        {
            ToolStripItem item = FindItem(path);
            AppHarness.Ui(() => item.PerformClick());
        }

        /// <summary>Clicks an item whose handler opens a modal dialog, without waiting.</summary>
        public static void BeginClick(params string[] path)
        {
            ToolStripItem item = FindItem(path);
            AppHarness.BeginUi(() => item.PerformClick());
        }

        /// <summary>The active document window.</summary>
        public static T Active<T>() where T : Form
        {
            return AppHarness.Ui(() => AppHarness.MainForm.ActiveMdiChild as T);
        }

        /// <summary>
        /// Presses the left mouse button on a city of the form's view, as the tour input tool sees
        /// it. With wait false the click is only started, for a click that opens a message box.
        /// </summary>
        public static void ClickCity(TspForm form, Point2D city, bool wait = true)
        {
            MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Action click = () =>
            {
                // TspView draws the map one city radius (15) in, scaled by its zoom.
                double zoom = form.View.Zoom / 100.0;
                onMouseDown.Invoke(form.View, new object[] { new MouseEventArgs(MouseButtons.Left, 1,
                    (int)Math.Round((city.X + 15) * zoom), (int)Math.Round((city.Y + 15) * zoom), 0) });
            };
            if (wait)
                AppHarness.Ui(click);
            else
                AppHarness.BeginUi(click);
        }

        /// <summary>
        /// Makes a map of cityCount distinct cities spread over 512 x 512, from a seed.
        /// </summary>
        public static List<Point2D> MakeCities(int cityCount, int seed)
        {
            Random random = new Random(seed);
            List<Point2D> cities = new List<Point2D>();
            while (cities.Count < cityCount)
            {
                Point2D city = new Point2D(random.Next(10, 50) * 10, random.Next(10, 50) * 10);
                if (!cities.Contains(city))
                    cities.Add(city);
            }
            return cities;
        }

        /// <summary>
        /// Saves a map of the given cities as a .tspx document.
        /// </summary>
        public static void SaveMap(string path, List<Point2D> cities)
        {
            TspDocument document = new TspDocument();
            foreach (Point2D city in cities)
                document.Cities.Add(new DocumentCity2D(city));
            document.Save(path, TspDocumentParts.All);
        }

        /// <summary>
        /// The closed length of the cities visited in the given order.
        /// </summary>
        public static double TourLength(IList<Point2D> cities)
        {
            double length = 0;
            for (int i = 0; i < cities.Count; i++)
                length += cities[i].DistanceTo(cities[(i + 1) % cities.Count]);
            return length;
        }

        /// <summary>
        /// The number at the end of a label's text, e.g. of "Optimal length: 12.5".
        /// </summary>
        public static double NumberOf(Label label)
        {
            string text = AppHarness.Ui(() => label.Text);
            return double.Parse(text.Substring(text.LastIndexOf(' ') + 1));
        }
    }
}
