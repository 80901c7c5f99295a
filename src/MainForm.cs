using System;
using System.Reflection;
using System.Windows.Forms;
using TspApplication.Commands;

namespace TspApplication
{
    /// <summary>
    /// The MDI main window. It shows what the active child provides: the child's menu, main tool
    /// strip, special-purpose tool strip and status strip are merged into this window's, and its
    /// sidebar panel is shown at the right.
    /// </summary>
    /// <remarks>
    /// MainMenuStrip is left null on purpose. Mono merges an MDI child's menu into the parent's
    /// MainMenuStrip by itself on activation, but its revert restores only the top level, so the
    /// File items that the child's Save items replace would be lost. This form merges instead.
    /// </remarks>
    public partial class MainForm : Form
    {
        /// <summary>The child whose strips and sidebar are merged in now, or null.</summary>
        private MdiChildForm m_mergedChild;

        /// <summary>The child being closed, never to be merged again.</summary>
        private Form m_closingChild;

        /// <summary>The number of the last "Untitled N" document.</summary>
        private int m_untitledCount;

        public MainForm()
        {
            InitializeComponent();
            UpdateMerge();
        }

        /// <summary>
        /// True while a task runs the program from code (a test being taken, automated tests): then
        /// closing a changed document does not ask to save it.
        /// </summary>
        public bool Automated { get; set; }

        /// <summary>
        /// Opens a TSP document in a new child window, or a new empty "Untitled N" document when
        /// fileName is null. The new child is the ActiveMdiChild on return. A file that cannot be
        /// read is reported in a message box and opens nothing.
        /// </summary>
        public void CreateTspForm(string fileName)
        {
            TspForm form;
            try
            {
                form = new TspForm(fileName);
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not open " + fileName + ".\n\n" + e.Message, "Open",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (fileName == null)
                form.Title = "Untitled " + (++m_untitledCount);
            ShowChild(form);
        }

        /// <summary>
        /// Opens a test document (a .txt list of tasks) in a new child window.
        /// </summary>
        public void CreateTestForm(string filePath)
        {
            TestForm form = new TestForm();
            try
            {
                form.Document.Load(filePath);
            }
            catch (Exception e)
            {
                form.Dispose();
                MessageBox.Show("Could not open " + filePath + ".\n\n" + e.Message, "Open",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            form.FilePath = filePath;
            ShowChild(form);
        }

        private void ShowChild(MdiChildForm form)
        {
            form.MdiParent = this;
            form.FormClosing += child_FormClosing;
            form.EnabledChanged += child_EnabledChanged;
            form.Show();
            form.Activate();
            UpdateMerge();
        }

        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            UpdateMerge();
        }

        /// <summary>
        /// A child that is about to close is unmerged here: by FormClosed Mono has already emptied
        /// its strips, and it raises no MdiChildActivate when a child closes. The next active child
        /// (or this one, if the close is cancelled later) is merged once the close is over.
        /// </summary>
        private void child_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel)
                return;
            if (sender == m_mergedChild)
            {
                RevertMerge(m_mergedChild);
                m_mergedChild = null;
            }
            m_closingChild = (Form)sender;
            BeginInvoke(new MethodInvoker(() =>
            {
                m_closingChild = null;
                if (!IsDisposed)
                    UpdateMerge();
            }));
        }

        /// <summary>
        /// Mono disables the children while a modal dialog is open. The merged items, drawn here
        /// but owned by the child's strips, are repainted when it is enabled again, and the active
        /// child's active control is focused again.
        /// </summary>
        private void child_EnabledChanged(object sender, EventArgs e)
        {
            foreach (Control strip in new Control[] { menuStrip, mainToolStrip, specialPurposeToolStrip, statusStrip })
                strip.Invalidate();
            // Disabling took the keyboard focus from the child's active control; it gets it back, so
            // keys (Delete, G, O, [ and ]) reach the document again. Every child is enabled again,
            // and the dialog may have opened another one: only the one active by then is focused.
            Control active = ((Form)sender).ActiveControl;
            if (((Form)sender).Enabled && active != null)
                BeginInvoke(new MethodInvoker(() => { if (!active.IsDisposed && ActiveMdiChild == sender) active.Focus(); }));
        }

        /// <summary>
        /// Merges the active child if it is not merged yet, after unmerging the previous one.
        /// </summary>
        private void UpdateMerge()
        {
            MdiChildForm child = ActiveMdiChild as MdiChildForm;
            if (child != null && (child == m_closingChild || child.IsDisposed || !child.Visible))
                child = null;
            if (child != m_mergedChild)
            {
                if (m_mergedChild != null)
                    RevertMerge(m_mergedChild);
                m_mergedChild = child;
                if (child != null)
                {
                    EnableMenus(child, true);
                    Merge(child.MainMenuStrip, menuStrip);
                    // The child's own menus (Map, Algorithms) are appended; Tools, Window and Help
                    // move behind them.
                    foreach (ToolStripItem item in new ToolStripItem[] { toolsToolStripMenuItem,
                        windowToolStripMenuItem, helpToolStripMenuItem })
                    {
                        menuStrip.Items.Remove(item);
                        menuStrip.Items.Add(item);
                    }
                    Merge(child.MainToolStrip, mainToolStrip);
                    Merge(child.SpecialPurposeToolStrip, specialPurposeToolStrip);
                    Merge(child.StatusStrip, statusStrip);
                    if (child.SidebarPanel != null)
                    {
                        child.SidebarPanel.Parent = sidebarHostPanel;
                        child.SidebarPanel.Dock = DockStyle.Fill;
                        child.SidebarPanel.Visible = true;
                    }
                }
            }
            sidebarHostPanel.Visible = child != null && child.SidebarPanel != null;
            editToolStripMenuItem.Visible = editToolStripMenuItem.HasDropDownItems;
            viewToolStripMenuItem.Visible = viewToolStripMenuItem.HasDropDownItems;
            foreach (ToolStripItem item in new ToolStripItem[] { pageSetupToolStripMenuItem,
                printPreviewToolStripMenuItem, printToolStripMenuItem, quickPrintToolStripMenuItem })
                item.Enabled = ActiveMdiChild != null;
        }

        private static void Merge(ToolStrip source, ToolStrip target)
        {
            if (source != null)
                ToolStripManager.Merge(source, target);
        }

        /// <summary>
        /// Gives the child back its strip items and sidebar. Mono's RevertMerge undoes one level
        /// only, so the drop-downs merged item by item (File, Edit, View) are reverted first.
        /// </summary>
        private void RevertMerge(MdiChildForm child)
        {
            if (child.MainMenuStrip != null)
            {
                foreach (ToolStripItem source in child.MainMenuStrip.Items)
                    foreach (ToolStripItem target in menuStrip.Items)
                        if (source is ToolStripMenuItem && target is ToolStripMenuItem && source.Text == target.Text)
                            ToolStripManager.RevertMerge(((ToolStripMenuItem)target).DropDown,
                                ((ToolStripMenuItem)source).DropDown);
                // Mono keeps both menu bars marked as merged, and merges neither again, when this
                // finds none of the child's items at the top level, as with a test's File items.
                if (!ToolStripManager.RevertMerge(menuStrip, child.MainMenuStrip))
                {
                    PropertyInfo merged = typeof(ToolStrip).GetProperty("IsCurrentlyMerged", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (merged != null)
                        foreach (ToolStrip strip in new ToolStrip[] { menuStrip, child.MainMenuStrip })
                            merged.SetValue(strip, false, null);
                }
            }
            if (child.MainToolStrip != null)
                ToolStripManager.RevertMerge(mainToolStrip, child.MainToolStrip);
            if (child.SpecialPurposeToolStrip != null)
                ToolStripManager.RevertMerge(specialPurposeToolStrip, child.SpecialPurposeToolStrip);
            if (child.StatusStrip != null)
                ToolStripManager.RevertMerge(statusStrip, child.StatusStrip);
            if (child.SidebarPanel != null)
            {
                child.SidebarPanel.Visible = false;
                child.SidebarPanel.Parent = child;
            }
            EnableMenus(child, false);
        }

        /// <summary>
        /// Mono runs a shortcut key (Ctrl+Z, Ctrl+S, ...) on the first enabled menu item with that
        /// shortcut in the whole program, so the menus of a child that is not merged are disabled.
        /// </summary>
        private static void EnableMenus(MdiChildForm child, bool enabled)
        {
            if (child.MainMenuStrip != null)
                foreach (ToolStripItem item in child.MainMenuStrip.Items)
                    if (item is ToolStripMenuItem)
                        ((ToolStripMenuItem)item).DropDown.Enabled = enabled;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateTspForm(null);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OpenFilesCommand().Execute();
        }

        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MdiChildForm)ActiveMdiChild).PageSetup();
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MdiChildForm)ActiveMdiChild).PrintPreview();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MdiChildForm)ActiveMdiChild).Print();
        }

        private void quickPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MdiChildForm)ActiveMdiChild).QuickPrint();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void takeTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TakeTestCommand().Execute();
        }

        private void analyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ShowAnalyzerDialogCommand().Execute();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new ShowHelpCommand().Execute();
        }

        /// <summary>
        /// Lists the open documents under the Window menu, the active one checked. (Mono fills a
        /// MdiWindowListItem only for a MainMenuStrip, which this form does not set.)
        /// </summary>
        private void windowToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripItemCollection items = windowToolStripMenuItem.DropDownItems;
            while (items.Count > 3)
                items.RemoveAt(3);
            if (MdiChildren.Length > 0)
                items.Add(new ToolStripSeparator());
            foreach (Form child in MdiChildren)
            {
                Form form = child;
                ToolStripMenuItem item = new ToolStripMenuItem(form.Text, null, (s, a) => form.Activate());
                item.Checked = form == ActiveMdiChild;
                items.Add(item);
            }
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tileHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tileVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }
    }
}
