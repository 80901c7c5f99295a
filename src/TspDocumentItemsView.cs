/*
 * Shows a document's points, shapes, tours and groups as a checkbox tree whose checks mirror each
 * item's visibility. Rebuilding is lazy: the document's Changed event only flags the display as
 * stale and invalidates the control, and the control's next Paint calls RerenderDocument to
 * rebuild every node from scratch. Each node's Tag identifies what the node stands for, either a
 * tour or group object or the string "points" or "shapes". The check, Show All, Hide All and
 * Remove handlers all dispatch on that Tag, and each edit they make to the document goes through
 * an UpdateScope named after the action and completed once the change is made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TspLibrary;

namespace TspApplication
{
    public partial class TspDocumentItemsView : UserControl
    {
        /// <summary>
        /// Null means an empty tree. Apart from the rebuild, the handlers use this without a null
        /// check, so they require a document to be set.
        /// </summary>
        TspDocument m_document;

        public TspDocumentItemsView()
        {
            InitializeComponent();
        }

        public TspDocument Document
        {
            get
            {
                return m_document;
            }
            // Moves the Changed subscription from the old document to the new one, so a replaced
            // document no longer triggers rebuilds here. It does not set the stale flag itself, so
            // the tree shows the new document only after the flag is set and the control repaints.
            set
            {
                if (m_document != null)
                {
                    m_document.Changed -= m_document_Changed;
                }

                m_document = value;

                if (m_document != null)
                {
                    m_document.Changed += m_document_Changed;
                }
            }
        }

        /// <summary>
        /// Starts true so the first Paint builds the tree. InvalidateDocumentDisplay sets it, and
        /// the end of RerenderDocument clears it.
        /// </summary>
        private bool m_documentDisplayInvalidated = true;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button showAllButton;
        private Button hideAllButton;
        private ContextMenuStrip itemContextMenuStrip;
        private ToolStripMenuItem removeToolStripMenuItem;

        /// <summary>
        /// Keeping the flag separate from the repaint means several Changed events before one paint
        /// cost only a single rebuild.
        /// </summary>
        private void InvalidateDocumentDisplay()
        {
            m_documentDisplayInvalidated = true;
            Invalidate();
        }

        private void m_document_Changed(object sender, EventArgs e)
        {
            InvalidateDocumentDisplay();
        }

        /// <summary>
        /// Clears and refills the whole tree between BeginUpdate and EndUpdate so the tree redraws
        /// once. Nodes are always added in the order points, shapes, tours, groups.
        /// </summary>
        private void RerenderDocument()
        {
            if (m_document == null)
            {
                treeView1.BeginUpdate();
                treeView1.Nodes.Clear();
                treeView1.EndUpdate();
            }
            else
            {
                treeView1.BeginUpdate();
                treeView1.Nodes.Clear();

                if (m_document.Cities.Count > 0)
                {
                    // The label is pluralized by count: 1 city gives "1 Point" and 3 cities give
                    // "3 Points".
                    TreeNode pointsNode = new TreeNode(m_document.Cities.Count + " " + (m_document.Cities.Count == 1 ? "Point" : "Points"));
                    pointsNode.ImageKey = "Cities";
                    pointsNode.SelectedImageKey = "Cities";
                    pointsNode.Tag = "points";
                    pointsNode.Checked = m_document.CitiesVisible;
                    treeView1.Nodes.Add(pointsNode);
                }

                // One node stands for rectangles and line segments together, so 2 rectangles and 1
                // segment give "3 Shapes".
                if (m_document.Rectangles.Count + m_document.LineSegments.Count > 0)
                {
                    int numShapes = m_document.Rectangles.Count + m_document.LineSegments.Count;
                    TreeNode shapesNode = new TreeNode(numShapes + " " + (numShapes == 1 ? "Shape" : "Shapes"));
                    shapesNode.ImageKey = "Shapes";
                    shapesNode.SelectedImageKey = "Shapes";
                    shapesNode.Tag = "shapes";
                    shapesNode.Checked = m_document.ShapesVisible;
                    treeView1.Nodes.Add(shapesNode);
                }

                double optimalTourLength;
                // -1 marks that no single reference length was found, and tours then show their
                // plain names with no error prefix.
                if (TryGetOptimalTourLength(out optimalTourLength) == false)
                    optimalTourLength = -1;

                foreach (DocumentTour2D tour in m_document.Tours)
                {
                    TreeNode node = new TreeNode();
                    node.Text = tour.Name;
                    if (optimalTourLength != -1)
                    {
                        // The label gets the tour's error against the reference length as a
                        // percentage: an error of 0.05 puts "[5%] " before the name.
                        double error = tour.ToTour2D().GetError(optimalTourLength);
                        string errorString = GetErrorString(error);
                        node.Text = "[" + errorString + "] " + node.Text;
                    }
                    node.ImageKey = "Tour";
                    node.SelectedImageKey = "Tour";
                    node.Tag = tour;
                    node.Checked = tour.Visible;
                    treeView1.Nodes.Add(node);
                }

                foreach (DocumentGroup group in m_document.Groups)
                {
                    TreeNode node = new TreeNode();
                    node.Text = group.Name;
                    node.ImageKey = "Group";
                    node.SelectedImageKey = "Group";
                    node.Tag = group;
                    node.Checked = group.Visible;
                    treeView1.Nodes.Add(node);
                }

                treeView1.EndUpdate();
            }

            m_documentDisplayInvalidated = false;
        }

        /// <summary>
        /// Scales by 100, rounds to two decimals and formats with the current culture. For example,
        /// 0.012345 becomes 1.2345, rounds to 1.23 and gives "1.23%".
        /// </summary>
        private static string GetErrorString(double errorValue)
        {
            string errorString =
                Math.Round(errorValue * 100, 2).ToString() + "%";

            return errorString;
        }

        /// <summary>
        /// Finds the reference length from tours flagged optimal whose points form the same map as
        /// the document's cities. Returns true only if at least one such tour exists and all of
        /// them share one length. Two with different lengths make it return false at once, and with
        /// no match the output stays NaN.
        /// </summary>
        private bool TryGetOptimalTourLength(out double optimalLength)
        {
            bool foundOptimal = false;
            optimalLength = double.NaN;

            Map2D map = new Map2D(m_document.Cities.ToCity2DList());
            foreach (DocumentTour2D tour in m_document.Tours)
            {
                if (tour.IsOptimal)
                {
                    Map2D tourMap = new Map2D(tour.Points.ToCity2DList());
                    // Tours over a different point set are skipped, so only optimal tours for the
                    // document's own cities can supply the reference.
                    if (tourMap != map)
                        continue;

                    if (foundOptimal == false)
                    {
                        foundOptimal = true;
                        optimalLength = tour.Length;
                    }
                    else
                    {
                        // This is an exact double comparison, so any difference in length, however
                        // small, counts as a conflict.
                        if (tour.Length != optimalLength)
                            return false;
                    }
                }
            }

            return foundOptimal;
        }

        private void TspDocumentItemsView_Paint(object sender, PaintEventArgs e)
        {
            // The rebuild runs only during the control's own Paint, so a stale tree stays on
            // screen until the control is painted.
            if (m_documentDisplayInvalidated)
            {
                RerenderDocument();
            }
        }

        void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Pushes the node's new check state into the document through SetItemVisible.
            SetItemVisible(e.Node, e.Node.Checked);
            //Remember: This event is fired ANY TIME a node is checked. This includes
            //when we add a new item, etc.
        }

        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void showAllButton_Click(object sender, EventArgs e)
        {
            SetAllVisible(true);
        }

        private void hideAllButton_Click(object sender, EventArgs e)
        {
            SetAllVisible(false);
        }

        /// <summary>
        /// Maps the node to its document item by Tag and sets that item's visibility in an update
        /// scope named for the action. Nodes with any other Tag change nothing.
        /// </summary>
        private void SetItemVisible(TreeNode node, bool value)
        {
            if (node.Tag is DocumentTour2D)
            {

                if (value)
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Show Document Element")) {
                        ((DocumentTour2D)node.Tag).Visible = true;
                        updateScope.Complete();
                    }
                }
                else
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Hide Document Element")) {
                        ((DocumentTour2D)node.Tag).Visible = false;
                        updateScope.Complete();
                    }
                }

            }
            else if (node.Tag is DocumentGroup)
            {
                if (value)
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Show Group")) {
                        ((DocumentGroup)node.Tag).Visible = true;
                        updateScope.Complete();
                    }
                }
                else
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Hide Group")) {
                        ((DocumentGroup)node.Tag).Visible = false;
                        updateScope.Complete();
                    }
                }
            }
            else if ((node.Tag is string) && ((string)node.Tag == "points"))
            {
                if (value)
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Show Document Points")) {
                        m_document.CitiesVisible = true;
                        updateScope.Complete();
                    }
                }
                else
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Hide Document Points")) {
                        m_document.CitiesVisible = false;
                        updateScope.Complete();
                    }
                }
            }

            else if ((node.Tag is string) && ((string)node.Tag == "shapes"))
            {
                if (value)
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Show Document Shapes")) {
                        m_document.ShapesVisible = true;
                        updateScope.Complete();
                    }
                }
                else
                {
                    using (UpdateScope updateScope = m_document.CreateUpdateScope("Hide Document Shapes")) {
                        m_document.ShapesVisible = false;
                        updateScope.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// All the visibility changes go inside one scope, so Show All or Hide All is a single
        /// update rather than one per item.
        /// </summary>
        private void SetAllVisible(bool value)
        {
            using (UpdateScope updateScope = m_document.CreateUpdateScope(value ? "Show All" : "Hide All")) {
                m_document.CitiesVisible = value;
                foreach (DocumentTour2D tour in m_document.Tours)
                    tour.Visible = value;
                foreach (DocumentGroup group in m_document.Groups)
                    group.Visible = value;
                m_document.ShapesVisible = value;
                updateScope.Complete();
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Remove acts on the selected node. With no selection the user gets a message and the
            // document is left untouched.
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("Nothing to remove!");
                return;
            }

            // The points node clears every city, and the shapes node clears both rectangles and
            // line segments, matching how RerenderDocument grouped them. A Tag of any other kind
            // throws before Complete is reached.
            using (UpdateScope updateScope = m_document.CreateUpdateScope("Remove Document Item(s)")) {
                if (treeView1.SelectedNode.Tag is TspLibrary.DocumentTour2D)
                    m_document.Tours.Remove((TspLibrary.DocumentTour2D)treeView1.SelectedNode.Tag);

                else if (treeView1.SelectedNode.Tag is TspLibrary.DocumentGroup)
                    m_document.Groups.Remove((TspLibrary.DocumentGroup)treeView1.SelectedNode.Tag);

                else if ((treeView1.SelectedNode.Tag is string) && ((string)treeView1.SelectedNode.Tag == "points"))
                    m_document.Cities.Clear();

                else if ((treeView1.SelectedNode.Tag is string) && ((string)treeView1.SelectedNode.Tag == "shapes"))
                {
                    m_document.Rectangles.Clear();
                    m_document.LineSegments.Clear();
                }
                else
                    throw new Exception("Unrecognized item");

                updateScope.Complete();
            }
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        //This fires before the mouse click event.
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click selects the clicked node first, so Remove in the tree's context menu
            // acts on the node under the mouse rather than on the earlier selection.
            if (e.Button == MouseButtons.Right)
                treeView1.SelectedNode = e.Node;
        }

        private void TspDocumentItemsView_Leave(object sender, EventArgs e)
        {
            // Focus leaving the control drops the selection, so a later Remove needs a new
            // selection.
            treeView1.SelectedNode = null;
        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

    }
}
