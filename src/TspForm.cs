using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TspApplication.TspViewTools;
using TspLibrary;
using TspApplication.Commands;

namespace TspApplication
{
    /// <summary>
    /// A form for viewing and editing Tsp documents
    /// </summary>
    public partial class TspForm : MdiChildForm
    {
        /// <summary>This variable corresponds to whether or not we are in the middle of updating the ViewZoom</summary>
        bool m_updatingViewZoom = false;

        /// <summary>This variable corresponds to whether or not we are currently in the middle of adjusting
        /// the form size and layout i.e., so we don't have to deal with reentrance problems.</summary>
        bool m_adjustingFormSizeAndLayout = false;

        /// <summary>TSP Printer object which is used to print a document</summary>
        TspPrinter m_tspPrinter = new TspPrinter();

        /// <summary>Basic edit mode tool</summary>
        private EditTool m_editTool;

        /// <summary>Tool for inputting tours</summary>
        private TourInputTool m_tourInputTool;

        /// <summary>The default title when there is no filename attached to this form</summary>
        private string m_unsavedTitle;

        /// <summary>Filename of the document we are viewing. If null, then assume we have not saved it.</summary>
        private string m_fileName;

        /// <summary>The current tool</summary>
        private TspViewTool m_tool;

        /// <summary>
        /// The standard empty constructor
        /// </summary>
        public TspForm() : this(null)
        {   
        }
        
        /// <summary>
        /// Constructs a form and binds it to a filename
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public TspForm(string fileName)
        {
            InitializeComponent();
            FileName = fileName;
            this.tspView1.Document = new TspDocument();
            this.tspView1.Document.MaxUpdateHistoryLength = -1;
            this.tspDocumentItemsView1.Document = tspView1.Document;
            if (fileName != null)
                View.Document.Load(fileName);
            // Subscribed only after the optional Load, so anything Load does to the document's
            // updates never reaches RefreshUndoRedoLists; the lists start out as the designer left
            // them, disabled.
            View.Document.UpdatesChanged += new EventHandler(Document_UpdatesChanged);

            m_editTool = new EditTool();
            m_tourInputTool = new TourInputTool();
            // Must come after the view has its document, because the Tool setter binds the tool to
            // this.View straight away.
            Tool = m_editTool;
        }

        /// <summary>
        /// Adjust form size when the form is loaded
        /// </summary>
        private void TspForm_Load(object sender, EventArgs e)
        {
            AdjustFormSizeAndLayout(true);
        }

        /// <summary>
        /// Gets or sets the title of the form
        /// </summary>
        public override string Title
        {
            get
            {
                // A null or empty FileName counts as unsaved. A bound form shows only the file
                // name, not the full path.
                if (FileName == null || FileName == "")
                    return m_unsavedTitle;
                else
                    return Path.GetFileName(FileName);
            }
            set
            {
                // The title can only be set while no file is bound. Text is refreshed from the
                // getter so it matches what Title returns.
                if (FileName == null || FileName == "")
                    m_unsavedTitle = value;
                else
                    throw new Exception("The form is bound to a file so its title cannot be changed.");
                this.Text = Title;
            }
        }

        /// <summary>
        /// This is the toolstrip for basic operations on a Tsp Document
        /// </summary>
        public override ToolStrip MainToolStrip
        {
            get
            {
                return mainToolStrip;
            }
        }

        /// <summary>
        /// This is a toolstrip for special purpose operations on a Tsp Document, like for tour input.
        /// </summary>
        public override ToolStrip SpecialPurposeToolStrip
        {
            get
            {
                return specialPurposeToolStrip;
            }
        }

        /// <summary>
        /// Gets or sets the filename of the underlying Tsp Document. The form's text follows it.
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; Text = Title; }
        }
      
        /// <summary>
        /// Gets the TspView that displays the current Tsp Document
        /// </summary>
        public TspView View
        {
            get { return tspView1; }
        }

        /// <summary>
        /// Fixes the form's size and the layout of its controls
        /// </summary>
        private void TspForm_Resize(object sender, EventArgs e)
        {
            AdjustFormSizeAndLayout(false);
        }

        /// <summary>
        /// Fixes the form's size and the layout of its controls
        /// </summary>
        private void tspView1_Resize(object sender, EventArgs e)
        {
            AdjustFormSizeAndLayout(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks one mode along the mode items.
        /// </summary>
        private void CheckModeToolStripItem(ToolStripMenuItem itemToCheck)
        {
            // Every dropdown item must be a ToolStripMenuItem. Any other item type makes the cast
            // null and throws.
            foreach (ToolStripItem tsi in this.modeToolStripDropDownButton.DropDownItems)
                ((tsi as ToolStripMenuItem)).Checked = false;
            itemToCheck.Checked = true;
        }

        /// <summary>
        /// Handle switching to normal mode
        /// </summary>
        private void modeEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tool = m_editTool;
            CheckModeToolStripItem(modeEditToolStripMenuItem);
        }

        /// <summary>
        /// Clears the entire document
        /// </summary>
        private void mapClearEverythingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ClearEntireDocumentCommand(this).Execute();
        }

        /// <summary>
        /// Handles loading the view
        /// </summary>
        private void tspView1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handle remove city click
        /// </summary>
        private void removeCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RemoveSelectedCitiesCommand(this).Execute();
        }

        /// <summary>
        /// Gets or sets the current tool and binds it to this form
        /// </summary>
        public TspViewTool Tool
        {
            get
            {
                return m_tool;
            }
            // The old tool is unbound before the new one is bound, so only one tool is attached to
            // the view at a time. Null is allowed and leaves no tool bound.
            set
            {
                if (m_tool != null)
                {
                    m_tool.Unbind();
                }

                m_tool = value;

                if (m_tool != null)
                {
                    m_tool.BindTo(this.View);
                }
            }
        }

        /// <summary>
        /// Handle place citites button click
        /// </summary>
        private void placeCitiesToolStripButton_Click(object sender, EventArgs e)
        {
            SetPlaceCitiesModeOn(placeCitiesToolStripButton.Checked);
        }

        /// <summary>
        /// Handle the zoom combo box click
        /// </summary>
        private void zoomToolStripComboBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handle the tool strip item being clicked
        /// </summary>
        private void mainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }

        /// <summary>
        /// Handles the zoom combo box text changing
        /// </summary>
        private void zoomToolStripComboBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the zoom combo box text being updated
        /// </summary>
        private void zoomToolStripComboBox_TextUpdate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the zoom combo box selected index changing
        /// </summary>
        private void zoomToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateViewZoom();
        }

        /// <summary>
        /// Handle looking away from the zoom combo box
        /// </summary>
        private void zoomToolStripComboBox_Leave(object sender, EventArgs e)
        {
            UpdateViewZoom();
        }

        /// <summary>
        /// Handle zoom combo box key press
        /// </summary>
        private void zoomToolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                UpdateViewZoom();
                zoomToolStripComboBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Updates the view's zoom - basically, if we get a valid number representing the percentage in the combo box,
        /// then set the zoom accordingly. Otherwise keep the text in the textbox and internal views synced.
        /// </summary>
        void UpdateViewZoom()
        {
            // Reentrancy guard. Setting tspView1.Zoom raises ZoomChanged, which rewrites the combo
            // box's SelectedItem and Text. That can raise SelectedIndexChanged and call back in
            // here, and this flag stops the loop.
            if (!m_updatingViewZoom)
            {
                m_updatingViewZoom = true;
                string s = zoomToolStripComboBox.Text;
                // One trailing '%' is optional, so "150%" and "150" both give 150. Any other text
                // fails TryParse and leaves the zoom unchanged.
                if (s.Length > 0 && s[s.Length - 1] == '%')
                    s = s.Substring(0, s.Length - 1);
                int zoom;
                // Only values from 5 to 500 are applied. "3%" or "abc" is ignored, and the typed
                // text stays in the box until the view next reports a zoom.
                if (int.TryParse(s, out zoom))
                    if (5 <= zoom && zoom <= 500)
                        tspView1.Zoom = zoom;
                m_updatingViewZoom = false;
            }
        }

        /// <summary>
        /// This method adjusts the size and layout of the form so that it is nice looking and operates in a user-friendly way.
        /// </summary>
        private void AdjustFormSizeAndLayout(bool resizeForm)
        {
            // Guard against reentrance. Setting ClientSize, Size and tspView1.Location raises
            // Resize on the form or the view, and those handlers call this method again.
            if (!m_adjustingFormSizeAndLayout)
            {
                m_adjustingFormSizeAndLayout = true;
                
                // Margin of 5 pixels on every side of the view. With the designer's 471x459 view,
                // the client size becomes 481x469.
                int margin = 5;
                Size size = Size.Add(tspView1.Size, new Size(margin*2, margin*2));
                // The form is only resized to fit the view on Load. Ordinary resizes just
                // re-centre the view.
                if (resizeForm)
                {
                    ClientSize = size;
                    Size = this.SizeFromClientSize(size);
                }
                    
                // Centres the view in the client area. Math.Max keeps it from moving above or left
                // of the display rectangle when the client is smaller than the view. For example,
                // a client 400 wide with a 471-wide view gives (400-471)/2 = -35, which is clamped
                // to Left, so AutoScroll can still reach the whole view.
                tspView1.Location = new Point(Math.Max(this.DisplayRectangle.Left, this.DisplayRectangle.Left + (ClientSize.Width - tspView1.Width) / 2),
                    Math.Max(this.DisplayRectangle.Top, this.DisplayRectangle.Top + (ClientSize.Height - tspView1.Size.Height) / 2));
                
                m_adjustingFormSizeAndLayout = false;
            }
        }

        /// <summary>
        /// Adjust form size and layout after exiting a resize
        /// </summary>
        private void TspForm_ResizeEnd(object sender, EventArgs e)
        {
            AdjustFormSizeAndLayout(false);
        }

        /// <summary>
        /// Handles the undo toolbar button being clicked
        /// </summary>
        private void UndoClick(object sender, EventArgs e)
        {
            View.Document.UndoUpdates(1);
        }

        /// <summary>
        /// Handles the redo toolbar button being clicked
        /// </summary>
        private void RedoClick(object sender, EventArgs e)
        {
            View.Document.RedoUpdates(1);
        }

        /// <summary>
        /// Undo some number of updates by clicking a button in the dropdown
        /// </summary>
        private void UndoItemClick(object sender, EventArgs e)
        {
            // Tag holds the boxed step count set in RefreshUndoRedoLists. Only items built there
            // may be wired to this handler.
            int n = (int)(sender as ToolStripItem).Tag;
            View.Document.UndoUpdates(n);
        }

        /// <summary>
        /// Redo some number of updates by clicking a button in the dropdown
        /// </summary>
        private void RedoItemClick(object sender, EventArgs e)
        {
            int n = (int)(sender as ToolStripItem).Tag;
            View.Document.RedoUpdates(n);
        }

        /// <summary>
        /// Refresh the contents of the undo/redo buttons.
        /// </summary>
        private void RefreshUndoRedoLists()
        {
            // Everything is reset to disabled with plain captions first, so an empty history in
            // either direction leaves that side disabled with no stale dropdown entries.
            undoToolStripSplitButton.DropDownItems.Clear();
            undoToolStripSplitButton.Enabled = false;
            undoToolStripSplitButton.ToolTipText = "Undo";

            undoToolStripMenuItem.Enabled = false;
            undoToolStripMenuItem.Text = "Undo";

            redoToolStripSplitButton.DropDownItems.Clear();
            redoToolStripSplitButton.Enabled = false;
            redoToolStripSplitButton.ToolTipText = "Redo";

            redoToolStripMenuItem.Enabled = false;
            redoToolStripMenuItem.Text = "Redo";

            // At most 10 entries are listed in each direction. The past titles are read with the
            // most recent last, and the future titles with the next redo first.
            string[] aPast = View.Document.Updates.GetPastTitles(Math.Min(10, View.Document.Updates.PastCount));
            string[] aFuture = View.Document.Updates.GetFutureTitles(Math.Min(10, View.Document.Updates.FutureCount));

            if (aPast.Length != 0)
            {
                // The last past title is the step a single Undo reverses. It is used for both the
                // toolbar tooltip and the Edit menu caption.
                string sTooltip = "Undo " + aPast[aPast.Length - 1];
                undoToolStripSplitButton.Enabled = true;
                undoToolStripSplitButton.ToolTipText = sTooltip;
                
                undoToolStripMenuItem.Enabled = true;
                undoToolStripMenuItem.Text = sTooltip;

                for (int i = 0; i < aPast.Length; i++)
                {
                    // The dropdown lists undo steps newest first. Tag is the number of steps to
                    // undo to reach that entry: the top item is 1, the third item is 3.
                    ToolStripItem item = undoToolStripSplitButton.DropDownItems.Add(aPast[aPast.Length - i - 1]);
                    item.Click += UndoItemClick;
                    item.Tag = i + 1;
                }
            }

            if (aFuture.Length != 0)
            {
                string sTooltip = "Redo " + aFuture[0];
                redoToolStripSplitButton.Enabled = true;
                redoToolStripSplitButton.ToolTipText = sTooltip;

                redoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Text = sTooltip;

                for (int i = 0; i < aFuture.Length; i++)
                {
                    // Future titles are already in redo order, so item i redoes i + 1 steps.
                    ToolStripItem item = redoToolStripSplitButton.DropDownItems.Add(aFuture[i]);
                    item.Click += RedoItemClick;
                    item.Tag = i + 1;
                }
            }
        }

        /// <summary>
        /// Handle the state condition being changed
        /// </summary>
        void Document_UpdatesChanged(object sender, EventArgs e)
        {
            RefreshUndoRedoLists();
        }

        /// <summary>
        /// Handle configure map button click
        /// </summary>
        private void configureMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ConfigureMapCommand(this).Execute();
        }

        /// <summary>
        /// Handle view zoom in button click
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ZoomInCommand(this).Execute();
        }

        /// <summary>
        /// Handle view zoom out button click
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ZoomOutCommand(this).Execute();
        }

        /// <summary>
        /// Handle tspView zoom changed event - update the program form's controls too
        /// </summary>
        private void tspView1_ZoomChanged(object sender, EventArgs e)
        {
            // SelectedItem is cleared before Text is set, so values that are not in the list, such
            // as "130%", can be shown. The box then does not stay on a stale list entry.
            zoomToolStripComboBox.SelectedItem = null;
            zoomToolStripComboBox.Text = View.Zoom + "%";
        }

        /// <summary>
        /// Handle setting the mode to the "input tour" mode
        /// </summary>
        private void modeInputTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tool = m_tourInputTool;
            CheckModeToolStripItem(modeInputTourToolStripMenuItem);
        }

        /// <summary>
        /// Handle mouse wheel event - call zoom in or zoom out based on delta to do zooming.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                if (e.Delta < 0)
                {
                    // One zoom step for every started 120-unit wheel notch, and only while Ctrl is
                    // held. A delta of -240 zooms out twice. A delta of 60 still zooms in once,
                    // because the loop runs while i < 60.
                    for (int i = 0; i < -e.Delta; i += WHEEL_DELTA)
                        new ZoomOutCommand(this).Execute();
                }
                else if (e.Delta > 0)
                {
                    for (int i = 0; i < e.Delta; i += WHEEL_DELTA)
                        new ZoomInCommand(this).Execute();
                }
            }
        }
        /// <summary>
        /// Wheel delta reported for one standard wheel notch.
        /// </summary>
        const int WHEEL_DELTA = 120;

        /// <summary>
        /// Handle an item being clicked on the user data collection strip
        /// </summary>
        private void specialPurposeToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }

        /// <summary>
        /// Handle the "undo place city" button click.
        /// </summary>
        private void undoPlaceCityToolStripButton_Click(object sender, EventArgs e)
        {
            // The special-purpose buttons are visible whatever the tool, so the current tool is
            // checked before use.
            if (!(Tool is TourInputTool))
                MessageBox.Show("This button can only be used during tour inputting.");
            else
            {
                TourInputTool tourInputTool = Tool as TourInputTool;
                // Undo is only attempted when the tool reports there is a placed city to take
                // back; otherwise the click does nothing.
                if (tourInputTool.CanUndoPlaceCity)
                    tourInputTool.UndoPlaceCity();
            }
        }

        /// <summary>
        /// Handle the "restart" button clikc
        /// </summary>
        private void restartInputtingTourToolStripButton_Click(object sender, EventArgs e)
        {
            if (!(Tool is TourInputTool))
                MessageBox.Show("This button can only be used during tour inputting.");
            else
            {
                TourInputTool tourInputTool = Tool as TourInputTool;
                tourInputTool.Restart();
            }
        }

        /// <summary>
        /// Handles mapping: File>>Save.
        /// Saves the file, in either save or save as mode.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SaveTspDocumentCommand(this, false, false).Execute();
        }

        /// <summary>
        /// Handles mapping: File>>SaveAs.
        /// Saves the file to a different filename, in either save or save as mode.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SaveTspDocumentCommand(this, true, false).Execute();
        }

        /// <summary>
        /// Handle "Save As (Advanced)" menu click.
        /// </summary>
        private void saveAsAdvancedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SaveTspDocumentCommand(this, true, true).Execute();
        }

        /// <summary>
        /// Handle hitting the "save button" on the toolbar.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            new SaveTspDocumentCommand(this, false, false).Execute();
        }

        /// <summary>
        /// Handle calculating the optimal tour
        /// </summary>
        private void calculateOptimalTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateOptimalTourCommand(this).Execute();
        }

        /// <summary>
        /// Handle hitting the "zoom in button"
        /// </summary>
        private void zoomInToolStripButton_Click(object sender, EventArgs e)
        {
            new ZoomInCommand(this).Execute();
        }

        /// <summary>
        /// Handle hitting the "zoom out button"
        /// </summary>
        private void zoomOutToolStripButton_Click(object sender, EventArgs e)
        {
            new ZoomOutCommand(this).Execute();
        }


        /// <summary>
        /// Handle hitting clear tours button
        /// </summary>
        private void clearToursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ClearToursCommand(this).Execute();
        }

        /// <summary>
        /// Handle hitting the calculate approximate K-Means
        /// </summary>
        private void calculateApproximateKMeansToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateApproximateKMeansCommand(this).Execute();
        }

        /// <summary>
        /// Handle hitting the clear shapes button
        /// </summary>
        private void clearShapesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ClearShapesCommand(this).Execute();
        }

        /// <summary>
        /// Handle the optimal K-Means menu item click
        /// </summary>
        private void calculateOptimalKMeansToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateOptimalKMeansCommand(this).Execute();
        }

        /// <summary>
        /// Handle clicking the Calculate Optimal Tour button.
        /// </summary>
        private void calculateOptimalTourToolStripButton_Click(object sender, EventArgs e)
        {
            new CalculateOptimalTourCommand(this).Execute();
        }

        /// <summary>
        /// Prints the current document.
        /// </summary>
        public override void Print()
        {
            m_tspPrinter.Print(View.Document, true, false);
        }

        /// <summary>
        /// Quick prints the current document.
        /// </summary>
        public override void QuickPrint()
        {
            m_tspPrinter.Print(View.Document, false, false);
        }

        /// <summary>
        /// Shows the page setup.
        /// </summary>
        public override void PageSetup()
        {
            m_tspPrinter.PrintSetup();
        }

        /// <summary>
        /// Shows the print preview of the current document.
        /// </summary>
        public override void PrintPreview()
        {
            m_tspPrinter.Print(View.Document, true, true);
        }

        private void generateUniformRandomPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new GenerateUniformRandomPointsCommand(this).Execute();
        }

        private void generateUniformRandomPointstoolStripButton_Click(object sender, EventArgs e)
        {
            new GenerateUniformRandomPointsCommand(this).Execute();
        }

        // This method sets whether or not place cities mode is on
        void SetPlaceCitiesModeOn(bool isOn)
        {
            // Place-cities mode exists only for EditTool. The button and the menu item both toggle
            // themselves through CheckOnClick, so both are set together here to stay in sync.
            if (Tool is EditTool)
            {
                (Tool as EditTool).PlaceCitiesOnClick = isOn;
                placeCitiesToolStripButton.Checked = isOn;
                placeCitiesToolStripMenuItem.Checked = isOn;
            }
            else
            {
                // In any other tool the toggle is undone, which leaves both the button and the
                // menu item unchecked.
                MessageBox.Show("Cities can only be placed in the edit mode.");
                placeCitiesToolStripButton.Checked = false;
                placeCitiesToolStripMenuItem.Checked = false;
            }
        } // SetPlaceCitiesModeOn

        private void placeCitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPlaceCitiesModeOn(placeCitiesToolStripMenuItem.Checked);
        }

        private void TspForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt is skipped when the main form runs automated, so in that case unsaved
            // changes are closed without asking.
            if (!Program.MainForm.Automated && View.Document.Modified)
            {
                // Brings this child to the front so the user can see which document the prompt is
                // about.
                Activate();
                DialogResult result = MessageBox.Show("Save changes to " + Title + "?", "Save Changes?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open. No closes it without saving.
                if (result == DialogResult.Cancel)
                    e.Cancel = true;
                else if (result == DialogResult.Yes)
                {
                    SaveTspDocumentCommand stdc = new SaveTspDocumentCommand(this, false, false);
                    stdc.Execute();
                    // If the save is aborted, for example a declined file dialog, the close is
                    // cancelled so the changes are not lost.
                    if (stdc.Aborted)
                        e.Cancel = true;
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            new ClearEntireDocumentCommand(this).Execute();
        }

        public override Panel SidebarPanel
        {
            get { return sidebarPanel; }
        }

        public override StatusStrip StatusStrip
        {
            get
            {
                return statusStrip1;
            }
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void tspView1_CanvasMouseMove(object sender, MouseEventArgs e)
        {
            // The coordinates come directly from the view's CanvasMouseMove arguments.
            mouseLocationToolStripStatusLabel.Text = "(" + e.X + ", " + e.Y + ")";
        }

        private void sidebarRemoveButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This button is not implemented yet.");
        }

        private void calculateKMeansPyramidTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateKMeansTourCommand(this).Execute();
        }

        private void calculateCameraPyramidTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateCameraTourCommand(this).Execute();
        }

        /// <summary>
        /// KeyPreview is on, so these single-key shortcuts reach the form before the focused
        /// control does. The menu items only display "[", "]", "O" and "G"; the actual handling
        /// happens here, for the keys pressed without modifiers.
        /// </summary>
        private void TspForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.OemOpenBrackets:
                    new ShowPreviousElementCommand(this).Execute();
                    break;

                case Keys.OemCloseBrackets:
                    new ShowNextElementCommand(this).Execute();
                    break;

                case Keys.O:
                    new CalculateOptimalTourCommand(this).Execute();
                    break;

                case Keys.G:
                    new GenerateUniformRandomPointsCommand(this).Execute();
                    break;
            }
        }

        private void showPreviousTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ShowPreviousElementCommand(this).Execute();
        }

        private void showNextTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ShowNextElementCommand(this).Execute();
        }

        private void clusterImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ClusterImageCommand(this).Execute();
        }

        private void setImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SetImageCommand(this).Execute();
        }

        private void clearImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ClearImageCommand(this).Execute();
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ImportIntoTspDocumentCommand(this).Execute();
        }
    }
}
