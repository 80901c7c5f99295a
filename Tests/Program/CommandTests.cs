/*
 * Runs each command in the started program as a user would: from the menus, the toolbar, the keys,
 * the mouse and the dialogs. Results are checked on the document, the view and the forms. State is
 * read through AppHarness.Ui. Actions that open a dialog, menu or message box start with BeginUi,
 * so the following line can answer it. The helpers at the end read counts and texts, post raw
 * window messages, and click items of the edit tool's private context menu by reflection. They
 * also load saved files into new documents, away from the program, so the checks see what the
 * files actually hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspApplication.Dialogs;
using TspApplication.TspViewTools;
using TspLibrary;

namespace Tests.Program
{
    /// <summary>
    /// One test per command, each run from the started program as a user would run it.
    /// </summary>
    [TestFixture]
    public class CommandTests : ProgramTest
    {
        /// <summary>
        /// A new document's window has the main menus and the Place Cities tool. Its sidebar lives
        /// in the main form, and a mouse move over the map shows the map position in the status
        /// strip.
        /// </summary>
        [Test]
        public void NewDocumentShowsItsMenusToolsSidebarAndMousePosition()
        {
            TspForm form = NewDocument();
            AppHarness.Ui(() =>
            {
                StringAssert.StartsWith("Untitled ", form.Text);
                MenuItem("Map", "Configure");
                MenuItem("Algorithms", "Calculate Optimal Tour");
                MenuItem("Edit", "Undo");
                MenuItem("View", "Zoom In");
                Tool("Place Cities");
                Assert.AreSame(Main, form.SidebarPanel.FindForm());
                Assert.IsTrue(form.SidebarPanel.Visible);
            });
            // In one UI call, so that no real pointer motion comes in between.
            Assert.AreEqual("(100, 50)", AppHarness.Ui(() =>
            {
                // The pointer at (115, 65) in the view must read as map point (100, 50): at the
                // starting 100% zoom, each axis is 15 pixels off.
                AppHarness.CallProtected(form.View, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 115, 65, 0));
                return Strip<StatusStrip>().Items[1].Text;
            }));
        }

        /// <summary>
        /// Toggles Place Cities from the toolbar and turns it off from the menu, and each control
        /// shows the other's state. The third city comes from the right-click menu. Clicking a city
        /// selects it, and clicking empty map selects none. The Delete key and the context menu
        /// item then remove the cities at (100, 100) and (300, 300), leaving only (200, 100).
        /// </summary>
        [Test]
        public void EditPlacesSelectsAndRemovesCities()
        {
            TspForm form = NewDocument();
            ClickTool("Place Cities");
            Assert.IsTrue(AppHarness.Ui(() => MenuItem("Map", "Place Cities").Checked));
            ClickMap(form, 100, 100, MouseButtons.Left);
            ClickMap(form, 200, 100, MouseButtons.Left);
            Click("Map", "Place Cities");
            Assert.IsFalse(AppHarness.Ui(() => ((ToolStripButton)Tool("Place Cities")).Checked));

            ClickMap(form, 300, 300, MouseButtons.Right);
            ClickContextMenu(form, "Place City Here");
            Assert.AreEqual(3, AppHarness.Ui(() => form.View.Document.Cities.Count));

            ClickMap(form, 100, 100, MouseButtons.Left);
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.SelectedCityIndex));
            ClickMap(form, 400, 400, MouseButtons.Left);
            Assert.AreEqual(-1, AppHarness.Ui(() => form.View.SelectedCityIndex));

            ClickMap(form, 100, 100, MouseButtons.Left);
            AppHarness.PressKey(form.View, Keys.Delete);
            ClickMap(form, 300, 300, MouseButtons.Right);
            ClickContextMenu(form, "Remove Selected City");
            Assert.AreEqual(new Point2D(200, 100), AppHarness.Ui(() => form.View.Document.Cities[0].ToCity2D()));
            Assert.AreEqual(1, AppHarness.Ui(() => form.View.Document.Cities.Count));
        }

        /// <summary>
        /// Four map clicks make four Add City steps, so the Undo menu item's text carries the
        /// newest step's title.
        /// </summary>
        [Test]
        public void UndoAndRedoFromToolbarListsMenuAndKeys()
        {
            TspForm form = NewDocument();
            ClickTool("Place Cities");
            for (int i = 1; i <= 4; i++)
                ClickMap(form, 50 * i, 50, MouseButtons.Left);
            Assert.AreEqual("Undo Add City", AppHarness.Ui(() => MenuItem("Edit", "Undo Add City").Text));

            // Clicking the third entry of the Undo drop-down undoes the three newest steps at
            // once, from 4 cities to 1.
            AppHarness.BeginUi(() => ((ToolStripSplitButton)Tool("Undo")).DropDownItems[2].PerformClick());
            Assert.AreEqual(1, CityCount(form));
            AppHarness.PressKey(form.View, Keys.Control | Keys.Y);
            Assert.AreEqual(2, CityCount(form));
            AppHarness.PressKey(form.View, Keys.Control | Keys.Z);
            Assert.AreEqual(1, CityCount(form));
            AppHarness.BeginUi(() => ((ToolStripSplitButton)Tool("Redo")).PerformButtonClick());
            Assert.AreEqual(2, CityCount(form));
            Click("Edit", "Undo Add City");
            Assert.AreEqual(1, CityCount(form));
        }

        /// <summary>
        /// Zoom In goes from 100 to 125, and Zoom Out returns to 100.
        /// </summary>
        [Test]
        public void ZoomFromViewMenuToolbarAndZoomBox()
        {
            TspForm form = NewDocument();
            Click("View", "Zoom In");
            Assert.AreEqual(125, Zoom(form));
            ClickTool("Zoom Out");
            Assert.AreEqual(100, Zoom(form));
            // Each text is typed into the zoom box and entered with a carriage-return key press.
            // "150%" and a bare "100" are accepted. "3%" and "abc" leave the zoom where it was, at
            // 100.
            string[] typed = { "150%", "100", "3%", "abc" };
            int[] expected = { 150, 100, 100, 100 };
            for (int i = 0; i < typed.Length; i++)
            {
                ToolStripComboBox box = AppHarness.Ui(() => (ToolStripComboBox)Tool("Zoom Percent"));
                AppHarness.Ui(() => box.Text = typed[i]);
                AppHarness.CallProtected(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.AreEqual(expected[i], Zoom(form), typed[i]);
            }
        }

        /// <summary>
        /// Choosing the 1024 x 1024 option sets the map size.
        /// </summary>
        [Test]
        public void MapConfigureRefusesInvalidSizeAndGenerateAsksHowMany()
        {
            TspForm form = NewDocument();
            Click("Map", "Configure");
            MapConfigurationDialog configure = AppHarness.WaitForForm<MapConfigurationDialog>();
            AppHarness.Ui(() => AppHarness.FindControl<RadioButton>(configure, "size1024by1024RadioButton").Checked = true);
            AppHarness.ClickButton(configure, "OK");
            Assert.AreEqual(new Size2D(1024, 1024), AppHarness.Ui(() => form.View.Document.MapSize));

            Click("Map", "Configure");
            configure = AppHarness.WaitForForm<MapConfigurationDialog>();
            AppHarness.Ui(() =>
            {
                // A custom width of "abc" makes OK show a message containing "invalid" and leaves
                // the dialog open, so Cancel is still needed. The size stays 1024 x 1024.
                AppHarness.FindControl<RadioButton>(configure, "sizeCustomRadioButton").Checked = true;
                AppHarness.FindControl<TextBox>(configure, "widthTextBox").Text = "abc";
            });
            AppHarness.ClickButton(configure, "OK");
            StringAssert.Contains("invalid", AppHarness.AnswerMessageBox("OK"));
            AppHarness.ClickButton(configure, "Cancel");
            Assert.AreEqual(new Size2D(1024, 1024), AppHarness.Ui(() => form.View.Document.MapSize));

            Click("Map", "Generate", "Uniform Random Points");
            UniformPointsGeneratorOptions generate = AppHarness.WaitForForm<UniformPointsGeneratorOptions>();
            // The generator's count box is looked up with no name, and 20 cities result.
            AppHarness.Ui(() => AppHarness.FindControl<NumericUpDown>(generate, null).Value = 20);
            AppHarness.ClickButton(generate, "OK");
            Assert.AreEqual(20, CityCount(form));
            // Keys reach the map again once the dialog is gone.
            AppHarness.WaitUntil(() => form.View.Focused, "the map to have the focus");
            AppHarness.PressKey(form, Keys.G);
            AppHarness.ClickButton(AppHarness.WaitForForm<UniformPointsGeneratorOptions>(), "Cancel");
            Assert.AreEqual(20, CityCount(form));
        }

        [Test]
        public void MapImageClearCommandsAndTourCycling()
        {
            TspForm form = NewDocument();
            // A fixed file name under the temp path, overwritten by each run, gives Set Image a
            // real 8 x 8 PNG.
            string image = Path.Combine(Path.GetTempPath(), "tsp-test-image.png");
            new Bitmap(8, 8).Save(image);
            Click("Map", "Set Image");
            AppHarness.AnswerFileDialog(image);
            Assert.IsNotNull(AppHarness.Ui(() => form.View.Document.Image));
            Click("Map", "Clear Image");
            Assert.IsNull(AppHarness.Ui(() => form.View.Document.Image));

            // The coordinates are x, y pairs: three cities at (10, 10), (100, 10) and (100, 100).
            AddCities(form, 10, 10, 100, 10, 100, 100);
            AppHarness.Ui(() =>
            {
                TspDocument doc = form.View.Document;
                doc.Tours.Add(new DocumentTour2D("A", false, new Tour2D(doc.Cities.ToCity2DList(), new[] { 0, 1, 2 })));
                doc.Tours.Add(new DocumentTour2D("B", false, new Tour2D(doc.Cities.ToCity2DList(), new[] { 0, 2, 1 })));
                doc.Rectangles.Add(new DocumentRectangle(new Point2D(0, 0), new Point2D(5, 5)));
            });
            // The ] key shows tour A alone, [ shows B alone, and Show Next Tour goes back to A.
            AppHarness.PressKey(form, Keys.OemCloseBrackets);
            Assert.AreEqual("A", VisibleTours(form));
            AppHarness.PressKey(form, Keys.OemOpenBrackets);
            Assert.AreEqual("B", VisibleTours(form));
            Click("Map", "Show Next Tour");
            Assert.AreEqual("A", VisibleTours(form));

            // Each Clear command empties its own part: shapes, then tours, then everything, cities
            // included.
            Click("Map", "Clear Shapes");
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.Document.Rectangles.Count));
            Click("Map", "Clear Tours");
            Assert.AreEqual(0, AppHarness.Ui(() => form.View.Document.Tours.Count));
            Click("Map", "Clear Everything");
            Assert.AreEqual(0, CityCount(form));
        }

        /// <summary>
        /// The sidebar tree lists the cities as one node, the rectangle and the line segment as "2
        /// Shapes", then each tour and group by name.
        /// </summary>
        [Test]
        public void ItemsSidebarListsHidesShowsAndRemovesItems()
        {
            TspForm form = NewDocument();
            AddCities(form, 10, 10, 100, 10, 100, 100);
            DocumentTour2D tour = null;
            DocumentGroup group = new DocumentGroup("My Group");
            AppHarness.Ui(() =>
            {
                TspDocument doc = form.View.Document;
                tour = new DocumentTour2D("My Tour", false, new Tour2D(doc.Cities.ToCity2DList(), new[] { 0, 1, 2 }));
                doc.Tours.Add(tour);
                doc.Rectangles.Add(new DocumentRectangle(new Point2D(0, 0), new Point2D(5, 5)));
                doc.LineSegments.Add(new DocumentLineSegment(new Point2D(0, 0), new Point2D(5, 5)));
                doc.Groups.Add(group);
            });
            TreeView tree = AppHarness.Ui(() => AppHarness.FindControl<TreeView>(form.SidebarPanel, null));
            Assert.AreEqual("3 Points|2 Shapes|My Tour|My Group", NodeTexts(form, tree));

            // Unchecking the tour's node hides the tour. The Hide All and Show All buttons then
            // switch the cities, the shapes, the tour and the group together.
            AppHarness.Ui(() => tree.Nodes[2].Checked = false);
            Assert.IsFalse(AppHarness.Ui(() => tour.Visible));
            AppHarness.ClickButton(Main, "Hide All");
            Assert.IsFalse(AppHarness.Ui(() => form.View.Document.CitiesVisible || form.View.Document.ShapesVisible || group.Visible));
            AppHarness.ClickButton(Main, "Show All");
            Assert.IsTrue(AppHarness.Ui(() => form.View.Document.CitiesVisible && tour.Visible && group.Visible));

            // Remove on the third node takes the tour, then the group.
            foreach (string left in new[] { "3 Points|2 Shapes|My Group", "3 Points|2 Shapes" })
            {
                // Each Remove takes the node in third place, first the tour and then the group
                // that moves up into its place.
                AppHarness.BeginUi(() =>
                {
                    tree.SelectedNode = tree.Nodes[2];
                    tree.ContextMenuStrip.Items[0].PerformClick();
                });
                Assert.AreEqual(left, NodeTexts(form, tree));
            }
        }

        /// <summary>
        /// Writes tspx and MapXml files from a document built away from the program. The TourXml
        /// file is a copy of the MapXml file.
        /// </summary>
        [Test]
        public void OpenSaveAndImportFiles()
        {
            string dir = TempDirectory();
            TspDocument source = new TspDocument();
            source.Cities.AddRange(new[] { new DocumentCity2D(10, 10), new DocumentCity2D(50, 10), new DocumentCity2D(50, 50) });
            source.Tours.Add(new DocumentTour2D("T", false, new Tour2D(source.Cities.ToCity2DList(), new[] { 0, 1, 2 })));
            source.Save(Path.Combine(dir, "a.tspx"), TspDocumentParts.All);
            source.Save(Path.Combine(dir, "b.MapXml"), TspDocumentParts.All);
            File.Copy(Path.Combine(dir, "b.MapXml"), Path.Combine(dir, "c.TourXml"));

            Click("File", "Open...");
            // Three files chosen in one Open dialog open three windows. The last one, c.TourXml,
            // is active and comes in with one tour.
            AppHarness.AnswerFileDialog(Path.Combine(dir, "a.tspx"), Path.Combine(dir, "b.MapXml"), Path.Combine(dir, "c.TourXml"));
            AppHarness.WaitUntil(() => Main.MdiChildren.Length == 3, "three documents");
            TspForm tourForm = AppHarness.Ui(() => (TspForm)Main.ActiveMdiChild);
            Assert.AreEqual("c.TourXml", AppHarness.Ui(() => tourForm.Text));
            Assert.AreEqual(1, AppHarness.Ui(() => tourForm.View.Document.Tours.Count));

            Click("File", "Save As (Advanced)");
            SaveTspDocumentOptionsDialog options = AppHarness.WaitForForm<SaveTspDocumentOptionsDialog>();
            // Save As (Advanced) with tours switched off writes the three cities but no tour.
            AppHarness.Ui(() => options.SaveTours = false);
            AppHarness.ClickButton(options, "OK");
            AppHarness.AnswerFileDialog(Path.Combine(dir, "d.tspx"));
            Assert.AreEqual(0, Load(Path.Combine(dir, "d.tspx")).Tours.Count);
            Assert.AreEqual(3, Load(Path.Combine(dir, "d.tspx")).Cities.Count);

            // This problem file has no EDGE_WEIGHT_TYPE line, unlike the one in the storage tests.
            File.WriteAllText(Path.Combine(dir, "e.tsp"), "NAME: e\nTYPE: TSP\nDIMENSION: 4\nNODE_COORD_SECTION\n1 0 0\n2 10 0\n3 10 10\n4 0 10\nEOF\n");
            File.WriteAllText(Path.Combine(dir, "e.tour"), "NAME: e.tour\nTYPE: TOUR\nDIMENSION: 4\nTOUR_SECTION\n1\n3\n2\n4\n-1\nEOF\n");
            TspForm form = NewDocument();
            Click("File", "Import");
            // The import dialog is answered with the tour file first and the problem file second.
            // The import gives 4 cities and 1 tour.
            AppHarness.AnswerFileDialog(Path.Combine(dir, "e.tour"), Path.Combine(dir, "e.tsp"));
            Assert.AreEqual(4, CityCount(form));
            Assert.AreEqual(1, AppHarness.Ui(() => form.View.Document.Tours.Count));

            // Save As renames the window after the file. The later Save writes to that same file
            // without asking, so it holds the added fifth city.
            Click("File", "Save As");
            AppHarness.AnswerFileDialog(Path.Combine(dir, "f.tspx"));
            Assert.AreEqual("f.tspx", AppHarness.Ui(() => form.Text));
            AddCities(form, 1, 1);
            Click("File", "Save");
            Assert.AreEqual(5, Load(Path.Combine(dir, "f.tspx")).Cities.Count);
        }

        /// <summary>
        /// Opening a map through the toolbar's file dialog must leave the keyboard focus on the new
        /// map's view, not on the untitled one.
        /// </summary>
        [Test]
        public void KeysGoToTheDocumentOpenedFromADialog()
        {
            string file = Path.Combine(TempDirectory(), "map.tspx");
            new TspDocument().Save(file, TspDocumentParts.All);
            TspForm untitled = NewDocument();
            ClickTool("Open");
            Form dialog = AppHarness.WaitForFileDialog();
            // The file name typed and Enter pressed as a user does: the dialog closes in a message of
            // its own, and the map opens before what was queued meanwhile runs.
            AppHarness.Ui(() =>
            {
                dialog.ActiveControl.Text = file;
                // 0x100 is the Win32 WM_KEYDOWN message. Posting it queues Enter like a real key
                // press, instead of closing the dialog directly.
                PostMessage(dialog.ActiveControl, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            });
            AppHarness.WaitUntil(() => Main.ActiveMdiChild != untitled, "the map to open");
            TspForm opened = AppHarness.Ui(() => (TspForm)Main.ActiveMdiChild);
            Assert.IsTrue(AppHarness.Ui(() => opened.View.Focused && !untitled.View.Focused));
        }

        /// <summary>
        /// The focus is first put on the main window's showAllButton, so it starts outside the map.
        /// </summary>
        [Test]
        public void ClickingTheMapAfterATypedDialogGivesItTheKeys()
        {
            TspForm form = NewDocument();
            AppHarness.Ui(() => AppHarness.FindControl<Button>(Main, "showAllButton").Focus());
            Click("Map", "Generate", "Uniform Random Points");
            UniformPointsGeneratorOptions generate = AppHarness.WaitForForm<UniformPointsGeneratorOptions>();
            AppHarness.Ui(() =>
            {
                generate.ActiveControl.Text = "5";
                // Posts Enter to the generator dialog's active control after typing 5 into it, as
                // with a typed answer.
                PostMessage(generate.ActiveControl, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            });
            AppHarness.WaitUntil(() => CityCount(form) == 5, "the cities");
            // A left button pressed and released at (1, 1) of the map, as the display sends them.
            AppHarness.Ui(() =>
            {
                // 0x201 and 0x202 are WM_LBUTTONDOWN and WM_LBUTTONUP. The wParam of 1 marks the
                // left button as down, and the lParam 0x10001 packs x = 1 in its low word and y =
                // 1 in its high word.
                PostMessage(form.View, 0x201, (IntPtr)1, (IntPtr)0x10001);
                PostMessage(form.View, 0x202, IntPtr.Zero, (IntPtr)0x10001);
            });
            Assert.IsTrue(AppHarness.Ui(() => form.View.Focused));
        }

        /// <summary>
        /// Closing after a change asks to save. Cancel keeps the window open. Yes asks for a file,
        /// saves the one city and closes. No closes without saving.
        /// </summary>
        [Test]
        public void ClosingAChangedDocumentAsksToSave()
        {
            string file = Path.Combine(TempDirectory(), "saved.tspx");
            TspForm form = NewDocument();
            AddCities(form, 10, 10);
            AppHarness.BeginUi(() => form.Close());
            StringAssert.StartsWith("Save changes to Untitled", AppHarness.AnswerMessageBox("Cancel"));
            Assert.AreEqual(1, AppHarness.Ui(() => Main.MdiChildren.Length));

            AppHarness.BeginUi(() => form.Close());
            AppHarness.AnswerMessageBox("Yes");
            AppHarness.AnswerFileDialog(file);
            AppHarness.WaitUntil(() => Main.MdiChildren.Length == 0, "the document to close");
            Assert.AreEqual(1, Load(file).Cities.Count);

            form = NewDocument();
            AddCities(form, 10, 10);
            AppHarness.BeginUi(() => form.Close());
            AppHarness.AnswerMessageBox("No");
            AppHarness.WaitUntil(() => Main.MdiChildren.Length == 0, "the document to close");
        }

        /// <summary>
        /// Reads the count inside a UI call, like the other readers below.
        /// </summary>
        static int CityCount(TspForm form)
        {
            return AppHarness.Ui(() => form.View.Document.Cities.Count);
        }

        /// <summary>Posts a message to a control's window, to be handled by the message loop as the display's are.</summary>
        static void PostMessage(Control control, int msg, IntPtr wParam, IntPtr lParam)
        {
            // Calls the internal static XplatUI.PostMessage of the Windows Forms assembly through
            // reflection, matching it by its four parameter types, one of which is the internal
            // Msg type. Reading control.Handle gives the target window.
            Assembly forms = typeof(Control).Assembly;
            forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), forms.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, msg, wParam, lParam });
        }

        static int Zoom(TspForm form)
        {
            return AppHarness.Ui(() => form.View.Zoom);
        }

        /// <summary>
        /// Returns the names of the visible tours, joined by commas in document order, so a single
        /// visible tour gives just its name.
        /// </summary>
        static string VisibleTours(TspForm form)
        {
            return AppHarness.Ui(() =>
            {
                List<string> names = new List<string>();
                foreach (DocumentTour2D tour in form.View.Document.Tours)
                    if (tour.Visible)
                        names.Add(tour.Name);
                return string.Join(",", names.ToArray());
            });
        }

        /// <summary>Clicks an item of the edit tool's right-click menu, as the user would once it is open.</summary>
        static void ClickContextMenu(TspForm form, string text)
        {
            AppHarness.BeginUi(() =>
            {
                // Reads the edit tool's private context menu field, named as it is spelled in
                // EditTool.
                FieldInfo field = typeof(EditTool).GetField("m_cityConextMenuStrip", BindingFlags.Instance | BindingFlags.NonPublic);
                ContextMenuStrip menu = (ContextMenuStrip)field.GetValue(form.Tool);
                foreach (ToolStripItem item in menu.Items)
                    if (item.Text == text)
                    {
                        // Closes the menu before clicking the item, so it does not stay open over
                        // what the command opens. An item text that matches none fails the test.
                        menu.Close();
                        item.PerformClick();
                        return;
                    }
                Assert.Fail("context menu item " + text);
            });
        }

        /// <summary>The sidebar tree's node texts once it has caught up with the document.</summary>
        static string NodeTexts(TspForm form, TreeView tree)
        {
            return AppHarness.Ui(() =>
            {
                // Refreshes the tree's parent before reading the nodes. The texts are joined with
                // "|", as in "3 Points|2 Shapes|My Tour|My Group".
                tree.Parent.Refresh();
                List<string> texts = new List<string>();
                foreach (TreeNode node in tree.Nodes)
                    texts.Add(node.Text);
                return string.Join("|", texts.ToArray());
            });
        }

        /// <summary>
        /// Loads the file into a new document outside the program, so the assertions see what was
        /// actually written.
        /// </summary>
        static TspDocument Load(string file)
        {
            TspDocument doc = new TspDocument();
            doc.Load(file);
            return doc;
        }

        /// <summary>
        /// Makes a new, randomly named folder under the temp path on each call; nothing here
        /// deletes it.
        /// </summary>
        static string TempDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tsp-tests-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
