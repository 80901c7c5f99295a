namespace TspApplication
{
    partial class TspForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TspForm));
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.undoToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.redoToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.modeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.modeEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeInputTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeCitiesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.generateUniformRandomPointstoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.calculateOptimalTourToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsAdvancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateUniformRandomPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.placeCitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.showPreviousTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showNextTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearShapesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.setImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mapClearEverythingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.configureMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.algorithmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateOptimalTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateKMeansPyramidTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateCameraPyramidTourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.calculateApproximateKMeansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateOptimalKMeansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.clusterImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specialPurposeToolStrip = new System.Windows.Forms.ToolStrip();
            this.undoPlaceCityToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.restartInputtingTourToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tspView1 = new TspApplication.TspView();
            this.sidebarPanel = new System.Windows.Forms.Panel();
            this.tspDocumentItemsView1 = new TspApplication.TspDocumentItemsView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mouseLocationToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.specialPurposeToolStrip.SuspendLayout();
            this.sidebarPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.undoToolStripSplitButton,
            this.redoToolStripSplitButton,
            this.toolStripSeparator3,
            this.modeToolStripDropDownButton,
            this.placeCitiesToolStripButton,
            this.toolStripSeparator4,
            this.zoomToolStripComboBox,
            this.zoomInToolStripButton,
            this.zoomOutToolStripButton,
            this.toolStripSeparator7,
            this.generateUniformRandomPointstoolStripButton,
            this.calculateOptimalTourToolStripButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(770, 25);
            this.mainToolStrip.TabIndex = 2;
            this.mainToolStrip.Text = "toolStrip1";
            this.mainToolStrip.Visible = false;
            this.mainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mainToolStrip_ItemClicked);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // undoToolStripSplitButton
            // 
            this.undoToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolStripSplitButton.Enabled = false;
            this.undoToolStripSplitButton.Image = global::TspApplication.Properties.Resources.undo;
            this.undoToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoToolStripSplitButton.Name = "undoToolStripSplitButton";
            this.undoToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.undoToolStripSplitButton.Text = "Undo";
            this.undoToolStripSplitButton.ButtonClick += new System.EventHandler(this.UndoClick);
            // 
            // redoToolStripSplitButton
            // 
            this.redoToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoToolStripSplitButton.Enabled = false;
            this.redoToolStripSplitButton.Image = global::TspApplication.Properties.Resources.redo;
            this.redoToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoToolStripSplitButton.Name = "redoToolStripSplitButton";
            this.redoToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.redoToolStripSplitButton.Text = "Redo";
            this.redoToolStripSplitButton.ButtonClick += new System.EventHandler(this.RedoClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // modeToolStripDropDownButton
            // 
            this.modeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.modeToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeEditToolStripMenuItem,
            this.modeInputTourToolStripMenuItem});
            this.modeToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("modeToolStripDropDownButton.Image")));
            this.modeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modeToolStripDropDownButton.Name = "modeToolStripDropDownButton";
            this.modeToolStripDropDownButton.Size = new System.Drawing.Size(51, 22);
            this.modeToolStripDropDownButton.Text = "Mode";
            // 
            // modeEditToolStripMenuItem
            // 
            this.modeEditToolStripMenuItem.Checked = true;
            this.modeEditToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.modeEditToolStripMenuItem.Name = "modeEditToolStripMenuItem";
            this.modeEditToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.modeEditToolStripMenuItem.Text = "Edit";
            this.modeEditToolStripMenuItem.Click += new System.EventHandler(this.modeEditToolStripMenuItem_Click);
            // 
            // modeInputTourToolStripMenuItem
            // 
            this.modeInputTourToolStripMenuItem.Name = "modeInputTourToolStripMenuItem";
            this.modeInputTourToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.modeInputTourToolStripMenuItem.Text = "Input Tour";
            this.modeInputTourToolStripMenuItem.Click += new System.EventHandler(this.modeInputTourToolStripMenuItem_Click);
            // 
            // placeCitiesToolStripButton
            // 
            this.placeCitiesToolStripButton.CheckOnClick = true;
            this.placeCitiesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.placeCitiesToolStripButton.Image = global::TspApplication.Properties.Resources.PlacingCity;
            this.placeCitiesToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.placeCitiesToolStripButton.Name = "placeCitiesToolStripButton";
            this.placeCitiesToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.placeCitiesToolStripButton.Text = "Place Cities";
            this.placeCitiesToolStripButton.Click += new System.EventHandler(this.placeCitiesToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomToolStripComboBox
            // 
            this.zoomToolStripComboBox.DropDownHeight = 120;
            this.zoomToolStripComboBox.IntegralHeight = false;
            this.zoomToolStripComboBox.Items.AddRange(new object[] {
            "500%",
            "200%",
            "150%",
            "125%",
            "100%",
            "75%",
            "50%",
            "25%",
            "10%"});
            this.zoomToolStripComboBox.Name = "zoomToolStripComboBox";
            this.zoomToolStripComboBox.Size = new System.Drawing.Size(75, 25);
            this.zoomToolStripComboBox.Text = "100%";
            this.zoomToolStripComboBox.ToolTipText = "Zoom Percent";
            this.zoomToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.zoomToolStripComboBox_SelectedIndexChanged);
            this.zoomToolStripComboBox.TextUpdate += new System.EventHandler(this.zoomToolStripComboBox_TextUpdate);
            this.zoomToolStripComboBox.Leave += new System.EventHandler(this.zoomToolStripComboBox_Leave);
            this.zoomToolStripComboBox.TextChanged += new System.EventHandler(this.zoomToolStripComboBox_TextChanged);
            this.zoomToolStripComboBox.Click += new System.EventHandler(this.zoomToolStripComboBox_Click);
            this.zoomToolStripComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.zoomToolStripComboBox_KeyPress);
            // 
            // zoomInToolStripButton
            // 
            this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripButton.Image = global::TspApplication.Properties.Resources.ZoomIn;
            this.zoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomInToolStripButton.Text = "toolStripButton1";
            this.zoomInToolStripButton.ToolTipText = "Zoom In";
            this.zoomInToolStripButton.Click += new System.EventHandler(this.zoomInToolStripButton_Click);
            // 
            // zoomOutToolStripButton
            // 
            this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripButton.Image = global::TspApplication.Properties.Resources.ZoomOut;
            this.zoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomOutToolStripButton.Text = "toolStripButton2";
            this.zoomOutToolStripButton.ToolTipText = "Zoom Out";
            this.zoomOutToolStripButton.Click += new System.EventHandler(this.zoomOutToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // generateUniformRandomPointstoolStripButton
            // 
            this.generateUniformRandomPointstoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.generateUniformRandomPointstoolStripButton.Image = global::TspApplication.Properties.Resources.MultiplePoints;
            this.generateUniformRandomPointstoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.generateUniformRandomPointstoolStripButton.Name = "generateUniformRandomPointstoolStripButton";
            this.generateUniformRandomPointstoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.generateUniformRandomPointstoolStripButton.Text = "Generate Uniform Random Points";
            this.generateUniformRandomPointstoolStripButton.Click += new System.EventHandler(this.generateUniformRandomPointstoolStripButton_Click);
            // 
            // calculateOptimalTourToolStripButton
            // 
            this.calculateOptimalTourToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.calculateOptimalTourToolStripButton.Image = global::TspApplication.Properties.Resources.OptimalTour;
            this.calculateOptimalTourToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.calculateOptimalTourToolStripButton.Name = "calculateOptimalTourToolStripButton";
            this.calculateOptimalTourToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.calculateOptimalTourToolStripButton.Text = "Calculate Optimal Tour";
            this.calculateOptimalTourToolStripButton.Click += new System.EventHandler(this.calculateOptimalTourToolStripButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.mapToolStripMenuItem,
            this.algorithmsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(770, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAsAdvancedToolStripMenuItem,
            this.importToolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveToolStripMenuItem.MergeIndex = 1;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveAsToolStripMenuItem.MergeIndex = 1;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveAsAdvancedToolStripMenuItem
            // 
            this.saveAsAdvancedToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.saveAsAdvancedToolStripMenuItem.MergeIndex = 1;
            this.saveAsAdvancedToolStripMenuItem.Name = "saveAsAdvancedToolStripMenuItem";
            this.saveAsAdvancedToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveAsAdvancedToolStripMenuItem.Text = "Save As (Advanced)";
            this.saveAsAdvancedToolStripMenuItem.Click += new System.EventHandler(this.saveAsAdvancedToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.importToolStripMenuItem.MergeIndex = 6;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.importToolStripMenuItem.Text = "&Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.toolStripMenuItem1.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(39, 20);
            this.toolStripMenuItem1.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.UndoClick);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.redoToolStripMenuItem.Text = "&Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.RedoClick);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem});
            this.viewToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Image = global::TspApplication.Properties.Resources.ZoomIn;
            this.zoomInToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.zoomInToolStripMenuItem.MergeIndex = 0;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Plus";
            this.zoomInToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.Cancel) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Image = global::TspApplication.Properties.Resources.ZoomOut;
            this.zoomOutToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.zoomOutToolStripMenuItem.MergeIndex = 1;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Minus";
            this.zoomOutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // mapToolStripMenuItem
            // 
            this.mapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateToolStripMenuItem,
            this.toolStripSeparator9,
            this.placeCitiesToolStripMenuItem,
            this.toolStripSeparator8,
            this.showPreviousTourToolStripMenuItem,
            this.showNextTourToolStripMenuItem,
            this.clearToursToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearShapesToolStripMenuItem,
            this.toolStripSeparator11,
            this.setImageToolStripMenuItem,
            this.clearImageToolStripMenuItem,
            this.toolStripSeparator5,
            this.mapClearEverythingToolStripMenuItem,
            this.toolStripSeparator1,
            this.configureMapToolStripMenuItem});
            this.mapToolStripMenuItem.Name = "mapToolStripMenuItem";
            this.mapToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.mapToolStripMenuItem.Text = "Map";
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateUniformRandomPointsToolStripMenuItem});
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.generateToolStripMenuItem.Text = "Generate";
            // 
            // generateUniformRandomPointsToolStripMenuItem
            // 
            this.generateUniformRandomPointsToolStripMenuItem.Image = global::TspApplication.Properties.Resources.MultiplePoints;
            this.generateUniformRandomPointsToolStripMenuItem.Name = "generateUniformRandomPointsToolStripMenuItem";
            this.generateUniformRandomPointsToolStripMenuItem.ShortcutKeyDisplayString = "G";
            this.generateUniformRandomPointsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.generateUniformRandomPointsToolStripMenuItem.Text = "Uniform Random Points";
            this.generateUniformRandomPointsToolStripMenuItem.Click += new System.EventHandler(this.generateUniformRandomPointsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(187, 6);
            // 
            // placeCitiesToolStripMenuItem
            // 
            this.placeCitiesToolStripMenuItem.CheckOnClick = true;
            this.placeCitiesToolStripMenuItem.Image = global::TspApplication.Properties.Resources.PlacingCity;
            this.placeCitiesToolStripMenuItem.Name = "placeCitiesToolStripMenuItem";
            this.placeCitiesToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.placeCitiesToolStripMenuItem.Text = "Place Cities";
            this.placeCitiesToolStripMenuItem.Click += new System.EventHandler(this.placeCitiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(187, 6);
            // 
            // showPreviousTourToolStripMenuItem
            // 
            this.showPreviousTourToolStripMenuItem.Name = "showPreviousTourToolStripMenuItem";
            this.showPreviousTourToolStripMenuItem.ShortcutKeyDisplayString = "[";
            this.showPreviousTourToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.showPreviousTourToolStripMenuItem.Text = "Show Previous Tour";
            this.showPreviousTourToolStripMenuItem.Click += new System.EventHandler(this.showPreviousTourToolStripMenuItem_Click);
            // 
            // showNextTourToolStripMenuItem
            // 
            this.showNextTourToolStripMenuItem.Name = "showNextTourToolStripMenuItem";
            this.showNextTourToolStripMenuItem.ShortcutKeyDisplayString = "]";
            this.showNextTourToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.showNextTourToolStripMenuItem.Text = "Show Next Tour";
            this.showNextTourToolStripMenuItem.Click += new System.EventHandler(this.showNextTourToolStripMenuItem_Click);
            // 
            // clearToursToolStripMenuItem
            // 
            this.clearToursToolStripMenuItem.Name = "clearToursToolStripMenuItem";
            this.clearToursToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.clearToursToolStripMenuItem.Text = "Clear Tours";
            this.clearToursToolStripMenuItem.Click += new System.EventHandler(this.clearToursToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
            // 
            // clearShapesToolStripMenuItem
            // 
            this.clearShapesToolStripMenuItem.Name = "clearShapesToolStripMenuItem";
            this.clearShapesToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.clearShapesToolStripMenuItem.Text = "Clear Shapes";
            this.clearShapesToolStripMenuItem.Click += new System.EventHandler(this.clearShapesToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(187, 6);
            // 
            // setImageToolStripMenuItem
            // 
            this.setImageToolStripMenuItem.Name = "setImageToolStripMenuItem";
            this.setImageToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.setImageToolStripMenuItem.Text = "Set Image";
            this.setImageToolStripMenuItem.Click += new System.EventHandler(this.setImageToolStripMenuItem_Click);
            // 
            // clearImageToolStripMenuItem
            // 
            this.clearImageToolStripMenuItem.Name = "clearImageToolStripMenuItem";
            this.clearImageToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.clearImageToolStripMenuItem.Text = "Clear Image";
            this.clearImageToolStripMenuItem.Click += new System.EventHandler(this.clearImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
            // 
            // mapClearEverythingToolStripMenuItem
            // 
            this.mapClearEverythingToolStripMenuItem.Name = "mapClearEverythingToolStripMenuItem";
            this.mapClearEverythingToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.mapClearEverythingToolStripMenuItem.Text = "Clear Everything";
            this.mapClearEverythingToolStripMenuItem.Click += new System.EventHandler(this.mapClearEverythingToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // configureMapToolStripMenuItem
            // 
            this.configureMapToolStripMenuItem.Name = "configureMapToolStripMenuItem";
            this.configureMapToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.configureMapToolStripMenuItem.Text = "Configure";
            this.configureMapToolStripMenuItem.Click += new System.EventHandler(this.configureMapToolStripMenuItem_Click);
            // 
            // algorithmsToolStripMenuItem
            // 
            this.algorithmsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateOptimalTourToolStripMenuItem,
            this.calculateKMeansPyramidTourToolStripMenuItem,
            this.calculateCameraPyramidTourToolStripMenuItem,
            this.toolStripSeparator6,
            this.calculateApproximateKMeansToolStripMenuItem,
            this.calculateOptimalKMeansToolStripMenuItem,
            this.toolStripSeparator10,
            this.clusterImageToolStripMenuItem});
            this.algorithmsToolStripMenuItem.Name = "algorithmsToolStripMenuItem";
            this.algorithmsToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.algorithmsToolStripMenuItem.Text = "Algorithms";
            // 
            // calculateOptimalTourToolStripMenuItem
            // 
            this.calculateOptimalTourToolStripMenuItem.Image = global::TspApplication.Properties.Resources.OptimalTour;
            this.calculateOptimalTourToolStripMenuItem.Name = "calculateOptimalTourToolStripMenuItem";
            this.calculateOptimalTourToolStripMenuItem.ShortcutKeyDisplayString = "O";
            this.calculateOptimalTourToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.calculateOptimalTourToolStripMenuItem.Text = "Calculate Optimal Tour";
            this.calculateOptimalTourToolStripMenuItem.Click += new System.EventHandler(this.calculateOptimalTourToolStripMenuItem_Click);
            // 
            // calculateKMeansPyramidTourToolStripMenuItem
            // 
            this.calculateKMeansPyramidTourToolStripMenuItem.Name = "calculateKMeansPyramidTourToolStripMenuItem";
            this.calculateKMeansPyramidTourToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.calculateKMeansPyramidTourToolStripMenuItem.Text = "Calculate KMeans Pyramid Tour";
            this.calculateKMeansPyramidTourToolStripMenuItem.Click += new System.EventHandler(this.calculateKMeansPyramidTourToolStripMenuItem_Click);
            // 
            // calculateCameraPyramidTourToolStripMenuItem
            // 
            this.calculateCameraPyramidTourToolStripMenuItem.Name = "calculateCameraPyramidTourToolStripMenuItem";
            this.calculateCameraPyramidTourToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.calculateCameraPyramidTourToolStripMenuItem.Text = "Calculate Camera Pyramid Tour";
            this.calculateCameraPyramidTourToolStripMenuItem.Click += new System.EventHandler(this.calculateCameraPyramidTourToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(241, 6);
            // 
            // calculateApproximateKMeansToolStripMenuItem
            // 
            this.calculateApproximateKMeansToolStripMenuItem.Name = "calculateApproximateKMeansToolStripMenuItem";
            this.calculateApproximateKMeansToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.calculateApproximateKMeansToolStripMenuItem.Text = "Calculate Approximate K-Means";
            this.calculateApproximateKMeansToolStripMenuItem.Click += new System.EventHandler(this.calculateApproximateKMeansToolStripMenuItem_Click);
            // 
            // calculateOptimalKMeansToolStripMenuItem
            // 
            this.calculateOptimalKMeansToolStripMenuItem.Name = "calculateOptimalKMeansToolStripMenuItem";
            this.calculateOptimalKMeansToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.calculateOptimalKMeansToolStripMenuItem.Text = "Calculate Optimal K-Means";
            this.calculateOptimalKMeansToolStripMenuItem.Click += new System.EventHandler(this.calculateOptimalKMeansToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(241, 6);
            // 
            // clusterImageToolStripMenuItem
            // 
            this.clusterImageToolStripMenuItem.Name = "clusterImageToolStripMenuItem";
            this.clusterImageToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.clusterImageToolStripMenuItem.Text = "Cluster Image";
            this.clusterImageToolStripMenuItem.Click += new System.EventHandler(this.clusterImageToolStripMenuItem_Click);
            // 
            // specialPurposeToolStrip
            // 
            this.specialPurposeToolStrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.specialPurposeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoPlaceCityToolStripButton,
            this.restartInputtingTourToolStripButton});
            this.specialPurposeToolStrip.Location = new System.Drawing.Point(0, 0);
            this.specialPurposeToolStrip.Name = "specialPurposeToolStrip";
            this.specialPurposeToolStrip.Size = new System.Drawing.Size(48, 572);
            this.specialPurposeToolStrip.TabIndex = 4;
            this.specialPurposeToolStrip.Text = "toolStrip1";
            this.specialPurposeToolStrip.Visible = false;
            this.specialPurposeToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.specialPurposeToolStrip_ItemClicked);
            // 
            // undoPlaceCityToolStripButton
            // 
            this.undoPlaceCityToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.undoPlaceCityToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("undoPlaceCityToolStripButton.Image")));
            this.undoPlaceCityToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoPlaceCityToolStripButton.Name = "undoPlaceCityToolStripButton";
            this.undoPlaceCityToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.undoPlaceCityToolStripButton.Size = new System.Drawing.Size(45, 39);
            this.undoPlaceCityToolStripButton.Text = "Undo";
            this.undoPlaceCityToolStripButton.Click += new System.EventHandler(this.undoPlaceCityToolStripButton_Click);
            // 
            // restartInputtingTourToolStripButton
            // 
            this.restartInputtingTourToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.restartInputtingTourToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("restartInputtingTourToolStripButton.Image")));
            this.restartInputtingTourToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.restartInputtingTourToolStripButton.Name = "restartInputtingTourToolStripButton";
            this.restartInputtingTourToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.restartInputtingTourToolStripButton.Size = new System.Drawing.Size(45, 39);
            this.restartInputtingTourToolStripButton.Text = "Restart";
            this.restartInputtingTourToolStripButton.Click += new System.EventHandler(this.restartInputtingTourToolStripButton_Click);
            // 
            // tspView1
            // 
            this.tspView1.BackColor = System.Drawing.Color.White;
            this.tspView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tspView1.Document = null;
            this.tspView1.Location = new System.Drawing.Point(23, 44);
            this.tspView1.Name = "tspView1";
            this.tspView1.Size = new System.Drawing.Size(471, 459);
            this.tspView1.TabIndex = 0;
            this.tspView1.TemporaryPath = null;
            this.tspView1.Load += new System.EventHandler(this.tspView1_Load);
            this.tspView1.Resize += new System.EventHandler(this.tspView1_Resize);
            this.tspView1.ZoomChanged += new System.EventHandler(this.tspView1_ZoomChanged);
            this.tspView1.CanvasMouseMove += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.tspView1_CanvasMouseMove);
            // 
            // sidebarPanel
            // 
            this.sidebarPanel.Controls.Add(this.tspDocumentItemsView1);
            this.sidebarPanel.Location = new System.Drawing.Point(522, 44);
            this.sidebarPanel.Name = "sidebarPanel";
            this.sidebarPanel.Size = new System.Drawing.Size(200, 354);
            this.sidebarPanel.TabIndex = 5;
            this.sidebarPanel.Visible = false;
            // 
            // tspDocumentItemsView1
            // 
            this.tspDocumentItemsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tspDocumentItemsView1.Document = null;
            this.tspDocumentItemsView1.Location = new System.Drawing.Point(0, 0);
            this.tspDocumentItemsView1.Name = "tspDocumentItemsView1";
            this.tspDocumentItemsView1.Size = new System.Drawing.Size(200, 354);
            this.tspDocumentItemsView1.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.mouseLocationToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 550);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(770, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(718, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // mouseLocationToolStripStatusLabel
            // 
            this.mouseLocationToolStripStatusLabel.Name = "mouseLocationToolStripStatusLabel";
            this.mouseLocationToolStripStatusLabel.Size = new System.Drawing.Size(37, 17);
            this.mouseLocationToolStripStatusLabel.Text = "          ";
            // 
            // TspForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(770, 572);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.sidebarPanel);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tspView1);
            this.Controls.Add(this.specialPurposeToolStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TspForm";
            this.Text = "TSP Form";
            this.Load += new System.EventHandler(this.TspForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TspForm_FormClosing);
            this.Resize += new System.EventHandler(this.TspForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TspForm_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.TspForm_ResizeEnd);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.specialPurposeToolStrip.ResumeLayout(false);
            this.specialPurposeToolStrip.PerformLayout();
            this.sidebarPanel.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TspView tspView1;
        private System.Windows.Forms.ToolStripDropDownButton modeToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem modeEditToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mapClearEverythingToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton placeCitiesToolStripButton;
        private System.Windows.Forms.ToolStripComboBox zoomToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem configureMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton undoToolStripSplitButton;
        private System.Windows.Forms.ToolStripSplitButton redoToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeInputTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton undoPlaceCityToolStripButton;
        private System.Windows.Forms.ToolStripButton restartInputtingTourToolStripButton;
        public System.Windows.Forms.ToolStrip specialPurposeToolStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsAdvancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripMenuItem algorithmsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateOptimalTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton zoomInToolStripButton;
        private System.Windows.Forms.ToolStripButton zoomOutToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem clearToursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateApproximateKMeansToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearShapesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem calculateOptimalKMeansToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton calculateOptimalTourToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateUniformRandomPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton generateUniformRandomPointstoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem placeCitiesToolStripMenuItem;
        private System.Windows.Forms.Panel sidebarPanel;
        private TspDocumentItemsView tspDocumentItemsView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel mouseLocationToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem calculateKMeansPyramidTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showNextTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPreviousTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem clusterImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateCameraPyramidTourToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem clearImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
    }
}
