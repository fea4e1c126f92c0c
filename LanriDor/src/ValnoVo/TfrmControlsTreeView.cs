/*
 * Hosts a two-pane editor for controller layouts: treeView2 is a fixed palette of template
 * controller nodes, and treeView1 holds the project's arrangement, which the user builds by
 * dragging palette nodes across and edits through right-click menus. The drag handlers attached in
 * Form1_Load share dragNode, tempDropNode, imageListDrag and a 200 ms timer that scrolls treeView1
 * near its edges while a drag is over the form. After each structural change, doUpdateTreeView has
 * TCCNode recompute the tree and its error state, refreshes the MDI tab icon and rewrites the
 * caller's StringBuilder with the serialized tree, so the owner holds the current XML. Node errors
 * appear as tooltips on hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace ValnoVo
{
    public partial class TfrmControlsTreeView : Form
    {
        /// <summary>
        /// Static, so code without a reference to this form can reach the project tree; the
        /// constructor points it at treeView1 of the most recently created form.
        /// </summary>
        public static TreeView controlsTreeView { get; set; }

        public LanriDor.TSApplication.TTranslatedText txt { get; set; }

        /// <summary>
        /// The caller's StringBuilder, kept by reference: updateTreeViewXml clears and refills this
        /// same object, so the caller sees each new serialization without any return value.
        /// </summary>
        public StringBuilder xmlText { get; set; }

        /// <summary>
        /// Set at the start of every drag, including drags of non-TCCNode items that are then
        /// abandoned, and cleared on drop.
        /// </summary>
        TreeNode dragNode = null;
        /// <summary>
        /// Last node found under the pointer in treeView_DragOver; comparing against it limits
        /// selection changes to moments when the pointer crosses onto a different node.
        /// </summary>
        TreeNode tempDropNode = null;
        /// <summary>
        /// The null here is overwritten when InitializeComponent runs in the constructor, which
        /// creates the list that the drag code fills with one image per drag.
        /// </summary>
        ImageList imageListDrag = null;
        /// <summary>
        /// Runs only between DragEnter and DragLeave or DragDrop; each tick may scroll treeView1 by
        /// one node.
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// Only incremented by button1_Click, so generated names run System 1, System 2 and so on
        /// for the life of this form.
        /// </summary>
        int systemCount = 0;
        /// <summary>
        /// Guard that makes doUpdateTreeView return at once if it is entered again while
        /// TCCNode.updateTreeView is still running.
        /// </summary>
        bool doingUpdate = false;

        // Initializes a new instance of the form.
        public TfrmControlsTreeView(StringBuilder pControlsXmlSpec, LanriDor.TSApplication.TTranslatedText pTxt)
        {
            // Assigned before InitializeComponent and before any deserialization, so the static
            // text is already set when nodes are built below.
            TCCNode.txt = pTxt;
            xmlText = pControlsXmlSpec;
            txt = pTxt;
            InitializeComponent();

            // Sets the application icon.
            this.Icon = LanriDor.Properties.Resources.AplIcon;

            {
                // Deserialization runs only when the caller passed non-empty XML; otherwise
                // treeView1 stays empty. Nodes are matched against the legacy models of the
                // current project's systems.
                treeView1.Nodes.Clear();
                TreeViewSerializer deserializer = new TreeViewSerializer();
                if (pControlsXmlSpec != null && !String.IsNullOrEmpty(pControlsXmlSpec.ToString()))
                    deserializer.DeserializeTreeView(treeView1, LanriDor.TfrmMain.Current.CurrentProject.Systems.Select(systemViewModel => systemViewModel.Model.LegacyModel), xmlText.ToString());
            }
            // 200 ms between auto-scroll steps while dragging.
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
            controlsTreeView = treeView1;
            // do an initial update of labels for the AMY models
            TCCNode.UpdateSystemControllers(treeView1);

            // Appends indoor group images after the 35 designer images, so their indices start at
            // 35 and they can also be looked up by key.
            LoadIndoorImages();
        }

        // Form load event.
        private void Form1_Load(object sender, EventArgs e)
        {
            // Rebuilds treeView2 from code, discarding the nodes the designer added, and shares
            // imageList1 with treeView1 so image indices mean the same in both trees.
            loadSampleData();
            toolTip1.UseAnimation = true;
            toolTip1.UseFading = true;
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;

            // Both trees get the same drag handlers; each handler tells them apart through sender
            // and the Tag set in treeView_ItemDrag.
            this.treeView1.ItemDrag += new ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView2.ItemDrag += new ItemDragEventHandler(this.treeView_ItemDrag);

            this.treeView1.DragEnter += new DragEventHandler(treeView_DragEnter);
            this.treeView2.DragEnter += new DragEventHandler(treeView_DragEnter);

            this.treeView1.DragLeave += new EventHandler(treeView_DragLeave);
            this.treeView2.DragLeave += new EventHandler(treeView_DragLeave);

            this.treeView1.DragOver += new DragEventHandler(treeView_DragOver);
            this.treeView2.DragOver += new DragEventHandler(treeView_DragOver);

            this.treeView1.DragDrop += new DragEventHandler(treeView_DragDrop);
            this.treeView2.DragDrop += new DragEventHandler(treeView_DragDrop);

            this.treeView1.GiveFeedback += new GiveFeedbackEventHandler(treeView_GiveFeedback);
            this.treeView2.GiveFeedback += new GiveFeedbackEventHandler(treeView_GiveFeedback);
        }

        // Indicates when drag and drop starts.
        private void treeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            dragNode = (TreeNode)e.Item;
            // Only TCCNode items can be dragged; other nodes, such as the series headers in the
            // palette, return here without starting a drag.
            if (!(e.Item is TCCNode))
                return;
            tv = dragNode.TreeView;

            if (dragNode is TCCNode)
            {
                TCCNode tccNode = (TCCNode)dragNode;
                // Tag marks the source tree: a template node sets its own tree's Tag to this form,
                // a non-template clears it. DragOver and DragDrop refuse any drop on a tree whose
                // Tag is not null, so a palette node cannot be dropped back into the palette.
                if (tccNode.ccData.isTemplate == true)
                {
                    tccNode.TreeView.Tag = this;
                }
                else
                {
                    tccNode.TreeView.Tag = null;
                }
            }

            // The drag image list holds only the current node's icon, sized like the palette
            // icons, so index 0 is always that icon.
            imageListDrag.Images.Clear();
            imageListDrag.ImageSize = treeView2.ImageList.ImageSize;

            // Copies the dragged node's icon from the image list of the tree that owns the node;
            // both trees use imageList1 after loadSampleData.
            Bitmap bmp1 = new Bitmap(tv.ImageList.Images[dragNode.ImageIndex]);
            Graphics g1 = Graphics.FromImage(bmp1);
            g1.DrawImage(tv.ImageList.Images[dragNode.ImageIndex], 0, 0);
            imageListDrag.Images.Add(bmp1);

            // The offset (-15, 7) places the image relative to the pointer. DoDragDrop blocks
            // until the drop or cancel, after which the drag image is released; if BeginDrag
            // fails, no drag starts.
            if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, -15, 7))
            {
                DoDragDrop(e.Item, DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
                DragHelper.ImageList_EndDrag();
            }
        }

        // Displays feedback.
        private void treeView_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeView tv = (TreeView)sender;

            Point pt = this.PointToScreen(Control.MousePosition);
            // ImageList_DragEnter takes coordinates relative to the form window, hence subtracting
            // the form's Left and Top from the screen position.
            DragHelper.ImageList_DragEnter(this.Handle, e.X - this.Left, e.Y - this.Top);
            // Starts edge auto-scrolling through timer_Tick for the duration of the drag over the
            // form.
            timer.Enabled = true;
            // This effect holds only until the first DragOver, which sets e.Effect again on every
            // move.
            e.Effect = effectBasedOnKeyState(e.KeyState, e.AllowedEffect);
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            // The image is moved in form client coordinates, shifted 50 pixels left of the
            // pointer.
            Point formP = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
            DragHelper.ImageList_DragMove(formP.X - 50, formP.Y);
            TCCNode node = tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y))) as TCCNode;

            // Selection follows the pointer only when it moves onto another node; the drag image
            // is hidden around the change so the repaint leaves no traces of it.
            if (tempDropNode != node)
            {
                DragHelper.ImageList_DragShowNolock(false);
                tv.SelectedNode = node;
                DragHelper.ImageList_DragShowNolock(true);
                tempDropNode = node;
            }

            // Copy is the result for data that is not a TCCNode; for a TCCNode the checks below
            // replace it.
            e.Effect = DragDropEffects.Copy;
            TCCNode draggedNode = e.Data.GetData(e.Data.GetFormats()[0]) as TCCNode;

            if (draggedNode != null)
            {
                TreeView tv1 = (TreeView)sender;
                // Example: dragging the palette's AMY node sets treeView2.Tag, so hovering over
                // treeView2 gives None; over treeView1, with a null Tag, canDrop on the node
                // beneath decides between Copy and None.
                if (tv1.Tag == null)
                {
                    if (draggedNode.canDrop(node))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        // Drops the node at a new location.
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            // The drag image is released against treeView1's handle whichever tree received the
            // drop.
            DragHelper.ImageList_DragLeave(this.treeView1.Handle);
            TCCNode draggedNode = e.Data.GetData(e.Data.GetFormats()[0]) as TCCNode;
            if (draggedNode != null)
            {
                TreeView treeView = (TreeView)sender;
                Point pt = treeView.PointToClient(new Point(e.X, e.Y));
                // GetNodeAt returns null over empty space, so dropNode can be null; canDrop and
                // handleDragTo receive it as is.
                TCCNode dropNode = (TCCNode)treeView.GetNodeAt(pt);
                TreeView tv1 = (TreeView)sender;
                if (tv1.Tag == null)
                {
                    // Same Tag and canDrop checks as in DragOver, repeated because the drop is the
                    // final decision.
                    if (draggedNode.canDrop(dropNode))
                    {
                        // Order matters: the node is moved or copied first, controllers are
                        // renumbered on the new structure, then doUpdateTreeView recomputes errors
                        // and rewrites the XML.
                        draggedNode.handleDragTo(dropNode, treeView);

                        // re-number the controllers
                        TCCNode.UpdateSystemControllers(treeView1);
                        doUpdateTreeView(treeView);
                        // Dropping a palette AMY node opens its context menu straight away so its
                        // modules and model can be picked.
                        if (
                            (draggedNode.ccData != null) &&
                            (draggedNode.ccData.isTemplate) &&
                            (draggedNode.HasContextMenu) &&
                            (draggedNode.ccData.CCType == TCCData.eCCType.AMY)
                            )
                        {
                            // find the last ( most recently added ) PAIMS item
                            TCCNode amyNode = treeView1.Nodes.Cast<TCCNode>().LastOrDefault(m => m.ccData.CCType == TCCData.eCCType.AMY);
                            // The search above covers only top-level nodes of treeView1, each of
                            // which must be a TCCNode for the cast; the last AMY among them is
                            // taken as the new copy.
                            if (amyNode != null)
                            {
                                ContextMenuStrip cms = GetContextMenu(amyNode);
                                // The menu appears at the lower right corner of the node.
                                Point P = GetNodeLocation(amyNode);
                                cms.Show(treeView1, P);
                            }
                        }
                    }
                }
            }
            // Reset only after a drop; a drag that leaves the form keeps dragNode until the next
            // drag overwrites it.
            dragNode = null;
            // Stops edge auto-scrolling.
            timer.Enabled = false;
        }

        private Point GetNodeLocation(TCCNode node)
        {
            // Example: Bounds at X 40, Y 60, width 80, height 18 gives the point (120, 78) in
            // treeView1 client coordinates.
            int X_Position = node.Bounds.X + node.Bounds.Width;
            int Y_Position = node.Bounds.Y + node.Bounds.Height;
            return new Point(X_Position, Y_Position);
        }

        // Loads sample data into it.
        private void loadSampleData()
        {
            TreeView tv = treeView2;
            tv.ImageList = imageList1;
            treeView1.ImageList = tv.ImageList;

            tv.Nodes.Clear();
            {
                // Each palette entry is a TCCNode under a plain TreeNode header using image 0;
                // headers cannot be dragged because treeView_ItemDrag only accepts TCCNode items.
                TreeNode pDC_tn = new TreeNode(txt.ECOiSeriesCaption);
                pDC_tn.ImageIndex = pDC_tn.SelectedImageIndex = 0;
                tv.Nodes.Add(pDC_tn);
                {
                    TCCNode tccNode = new PAimsNode(new TCCData_AMY("AMY", true));
                    pDC_tn.Nodes.Add(tccNode);
                    // AMY gets one child per module type, so the palette node already carries its
                    // modules.
                    CreatePaimsModules(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_IC("I.C.", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_ES("Emergency Shutdown", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new LanriDor.Classes.ProjectOverviewNodes.CommunicationAdapterNode(new TCCData_CA_Auto("C.A", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_Link("Link", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_OUSP("OUSP", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_SC("S.C.", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_WebController("W.C.", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_LON("LONWorks", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_ONOFF("ON/OFF", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
                {
                    TCCNode tccNode = new TCCNode(new TCCData_ST("S.T.", true));
                    pDC_tn.Nodes.Add(tccNode);
                }
            }
            // A second header with one child is added only when this constant is true.
            if(LanriDor.CompanyRelatedConstants.IsLorvolin)
            {
                TreeNode fsm_nodes = new TreeNode(txt.FSMSeriesCaption);
                fsm_nodes.ImageIndex = fsm_nodes.SelectedImageIndex = 0;
                tv.Nodes.Add(fsm_nodes);
                {
                    TCCNode tccNode = new TCCNode(new TCCData_CHS("C/H S", true));
                    fsm_nodes.Nodes.Add(tccNode);
                }
            }
 
            // Fully expanded with plus/minus hidden. Height is node count times 20 pixels: for
            // example, a header with 11 children and nothing deeper gives 12 × 20 = 240 pixels.
            tv.ExpandAll();
            tv.ShowPlusMinus = false;
            tv.Height = GetTreeViewTotalNodes(tv.Nodes) * 20;
        }

        /// <summary>
        /// Counts every node at every depth under the collection; an empty collection gives 0.
        /// Example: 2 roots with 3 children each give 2 + 3 + 3 = 8.
        /// </summary>
        private int GetTreeViewTotalNodes(TreeNodeCollection currentNodes)
        {
            int numberOfNodes = currentNodes.Count;
            foreach (TreeNode childTreeNode in currentNodes)
            {
                numberOfNodes += GetTreeViewTotalNodes(childTreeNode.Nodes);
            }
            return numberOfNodes;
        }

        // http://www.codeproject.com/Articles/38616/TreeView-Drag-Drop-with-Shift-Ctrl-Modifier-Keys-S
        // Determines appropriate drag drop effect based on source and destination controls pressed keys.
        private DragDropEffects effectBasedOnKeyState(int pKeyState, DragDropEffects pAllowedEffect)
        {
            // Bits are tested in a fixed order and the first one whose effect is also allowed
            // wins; 40 is bits 32 and 8 together. Example: with Scroll, Copy and Move allowed, as
            // treeView_ItemDrag passes, KeyState 33 fails both Link tests and has neither bit 4
            // nor 8, so Copy is returned; KeyState 9 returns Move.
            DragDropEffects effect = DragDropEffects.None;
            if (((pKeyState & 40) == 40) && ((pAllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                // shift+ctrl+alt + drag    
                effect = DragDropEffects.Link;
            }
            else if ((pKeyState & 32) == 32 && ((pAllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                // alt + drag    
                effect = DragDropEffects.Link;
            }
            else if ((pKeyState & 4) == 4 && ((pAllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
            {
                // ctrl + drag    
                effect = DragDropEffects.Copy;
            }
            else if ((pKeyState & 8) == 8 && ((pAllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
            {
                // shift + drag    
                effect = DragDropEffects.Move;
            }
            else if ((pAllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                // default copy on drag drop    
                effect = DragDropEffects.Copy;
            }
            else
            {
                // none of the above, return none    
                effect = DragDropEffects.None;
            }
            return effect;
        }

        // Adds a system node to the tree view.
        private void button1_Click(object sender, EventArgs e)
        {
            // Pre-increment gives System 1 on the first click; the new top-level node gets a fresh
            // SystemModel.
            TCCNode sys_tn = new TCCNode(new TCCData_System("System " + (++systemCount), new SystemModel()));
            treeView1.Nodes.Add(sys_tn);
            doUpdateTreeView(treeView1);
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // TopNode is saved and restored around the rebuild so the visible scroll position does
            // not jump after a collapse.
            TreeView tV = (TreeView)sender;
            TreeNode topNode = tV.TopNode;
            tV.BeginUpdate();
            doUpdateTreeView(tV);
            updateTreeViewXml();
            if (topNode != null)
            {
                tV.TopNode = topNode;
            }
            tV.EndUpdate();
        }

        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // An expand only refreshes the shared XML; no model update runs.
            updateTreeViewXml();
        }

        // Event handler for the delete menu item on the context menu.
        private void deleteMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // doRemove is skipped for a selection that is not a TCCNode, but the view update and
            // project-changed flag still run.
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode is TCCNode)
                {
                    ((TCCNode)treeView1.SelectedNode).doRemove(treeView1);
                }
                doUpdateTreeView(treeView1);
                LanriDor.TfrmMain.Current.SetProjectChangedState();
            }
        }

        void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right-clicks open a menu; the node under the pointer becomes selected, or the
            // selection is cleared over empty space.
            if (e.Button != MouseButtons.Right)
                return;
            var node = treeView1.GetNodeAt(e.X, e.Y) as TCCNode;
            treeView1.SelectedNode = node;
            if (node != null && node.HasContextMenu)
            {
                // A new menu is built on every click, so its items reflect the node's current
                // state.
                var cms = GetContextMenu(node);
                cms.Show(treeView1, e.Location);
            }
        }

        // Shows feedback when a drag link leaves the form window.
        private void treeView_DragLeave(object sender, System.EventArgs e)
        {
            TreeView tV = (TreeView)sender;
            // Hides the drag image and stops auto-scrolling once the pointer leaves a tree.
            DragHelper.ImageList_DragLeave(this.Handle);
            timer.Enabled = false;
        }

        // Shows the drag/drop cursor.
        private void treeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            TreeView tV = (TreeView)sender;
            Console.WriteLine("treeView1_GiveFeedback() sender:" + tV);
            // With Copy in effect, the default cursors are replaced by a cross; any other effect
            // keeps the system cursors.
            if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                e.UseDefaultCursors = false;
                tV.Cursor = Cursors.Default;
                Cursor.Current = Cursors.Cross;
            }
            else
                e.UseDefaultCursors = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The pointer is converted into form client coordinates and used as is with
            // treeView1.GetNodeAt; no node there means no scroll.
            Point pt = this.PointToClient(Control.MousePosition);
            TreeNode node = treeView1.GetNodeAt(pt);
            if (node == null)
                return;
            // Within 30 pixels of the top the previous visible node is brought into view, past the
            // tree height minus 30 the next one. Example: at the designer height of 541, the lower
            // band starts above Y 511. Each tick moves at most one node.
            if (pt.Y < 30)
            {
                if (node.PrevVisibleNode != null)
                {
                    node = node.PrevVisibleNode;
                    // The drag image is hidden while scrolling and repainting, then shown again,
                    // so no stale copy stays on screen.
                    DragHelper.ImageList_DragShowNolock(false);
                    node.EnsureVisible();
                    treeView1.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                    
                }
            }
            else if (pt.Y > treeView1.Size.Height - 30)
            {
                if (node.NextVisibleNode != null)
                {
                    node = node.NextVisibleNode;
                    DragHelper.ImageList_DragShowNolock(false);
                    node.EnsureVisible();
                    treeView1.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The default name points two directories above the application base directory.
            saveFileDialog.FileName = AppDomain.CurrentDomain.BaseDirectory + @"\..\..\MyTreeView.xml";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            TreeViewSerializer serializer = new TreeViewSerializer();
            // Writes the tree to the chosen file.
            serializer.SerializeTreeView(treeView1, saveFileDialog.FileName);
            serializer.SerializeTreeView(treeView1);
        }

        /// <summary>
        /// Updates the XML text with the current state of the treeview.
        /// </summary>
        public void updateTreeViewXml()
        {
            TreeViewSerializer treeViewSerializer = new TreeViewSerializer();
            string xml = treeViewSerializer.SerializeTreeView(treeView1);
            // Cleared and refilled in place rather than replaced, because the caller holds this
            // same StringBuilder.
            xmlText.Remove(0, xmlText.Length);
            xmlText.Append(xml);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = AppDomain.CurrentDomain.BaseDirectory + @"\..\..\MyTreeView.xml";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // Replaces the whole tree with the file's contents, matched to the current project's
            // systems, then runs the usual update so errors and the shared XML follow.
            treeView1.Nodes.Clear();
            TreeViewSerializer deserializer = new TreeViewSerializer();
            deserializer.DeserializeTreeView(treeView1, LanriDor.TfrmMain.Current.CurrentProject.Systems.Select(systemViewModel => systemViewModel.Model.LegacyModel), openFileDialog.FileName);
            doUpdateTreeView(treeView1);
        }

        private void btnRefreshSystems_Click(object sender, EventArgs e)
        {
            doUpdateSystems();
        }

        public void doUpdateSystems()
        {
            treeView1.BeginUpdate();
            // With no open project the systems step is skipped, but the tree is still updated and
            // its XML rewritten.
            if (LanriDor.TfrmMain.Current.CurrentProject != null)
                TCCNode.updateSystems(treeView1, LanriDor.TfrmMain.Current.CurrentProject.Systems.Select(systemViewModel => systemViewModel.Model));

            treeView1.EndUpdate();
            doUpdateTreeView(treeView1);
        }

        // 
        // This is a view initiated update of the treeView, updates the model then updates the view.
        //
        private void doUpdateTreeView(TreeView pTV)
        {
            // Returns when re-entered during TCCNode.updateTreeView or when the tree is already
            // disposed.
            if (doingUpdate || pTV.IsDisposed) return;
            pTV.BeginUpdate();
            dumpTreeView("Start doUpdateTreeView()");
            doingUpdate = true;
            TCCNode.updateTreeView(pTV);
            updateTabImage();
            // The flag is cleared before updateTreeViewXml, so only the model update itself is
            // protected against re-entry.
            doingUpdate = false;
            updateTreeViewXml();
            pTV.EndUpdate();
            // why do we need to refresh the display - this method is called when the system dialog is closed, 
            // the new system is in the systems collection but not updated onscreen
            Refresh();
            dumpTreeView("Finish doUpdateTreeView()");
        }

        // sets the image for the layout property sheet in main form according to the state of the tree view-
        private void updateTabImage()
        {
            // Scans the main form's MDI tabs for the one hosting this form; it shows the error
            // image while TCCNode.errList has entries and none otherwise.
            for (int i = 0; i < LanriDor.TfrmMain.Current.mdiManager.Pages.Count; i++ )
            {
                DevExpress.XtraTabbedMdi.XtraMdiTabPage tab = LanriDor.TfrmMain.Current.mdiManager.Pages[i];
                if (tab.MdiChild == this)
                {
                    if (TCCNode.errList.Count > 0)
                    {
                        tab.Image = LanriDor.TImages.Error;
                    }
                    else
                    {
                        tab.Image = null;
                    }
                }
            }
        }

        private void treeView1_MouseMove(object sender, MouseEventArgs e)
        {
            TCCNode node = treeView1.GetNodeAt(new Point(e.X, e.Y)) as TCCNode;
            if (node != null)
            {
                // Example: a node with 3 errors gets the title formatted with 3 and a body of the
                // 3 messages on separate lines; a single error uses the singular title.
                if (node.errors != null && node.errors.Count > 0)
                {
                    toolTip1.ToolTipTitle = node.errors.Count > 1 ? string.Format(txt.Ctrls_ThereAreXProblems, node.errors.Count) : txt.Ctrls_ThereIsAProblem;
                    var newtip = string.Join("\r\n", node.errors.ToArray());
                    // Set only when the text differs from what the tooltip already holds.
                    if (newtip != toolTip1.GetToolTip(treeView1))
                    {
                        toolTip1.SetToolTip(treeView1, newtip);
                    }
                }
                else
                {
                    // Nodes without errors, and empty space, clear the tooltip.
                    toolTip1.SetToolTip(treeView1, "");
                }
            }
            else
            {
                toolTip1.SetToolTip(treeView1, "");
            }
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Light lines on the left and top edges and dark lines on the bottom and right give a
            // raised border; the text is centered with padding.
            e.DrawBackground();
            e.Graphics.DrawLines(SystemPens.ControlLightLight, new Point[] {
                            new Point(0, e.Bounds.Height - 1),
                            new Point(0, 0),
                            new Point(e.Bounds.Width - 1, 0)});
            e.Graphics.DrawLines(SystemPens.ControlDarkDark, new Point[] {
                            new Point(0, e.Bounds.Height - 1),
                            new Point(e.Bounds.Width - 1, e.Bounds.Height - 1),
                            new Point(e.Bounds.Width - 1,    0)});

            TextFormatFlags flags = TextFormatFlags.LeftAndRightPadding | TextFormatFlags.VerticalCenter
                | TextFormatFlags.HorizontalCenter;
            e.DrawText(flags);
        }

        public void dumpTreeView(string pWhere)
        {
            // Writes each top-level node and its data between two marker lines on the console;
            // every top-level node must be a TCCNode for the loop's cast.
            Console.WriteLine("vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv");
            foreach (TCCNode tn in treeView1.Nodes)
            {
                Console.WriteLine("{0}: Node {1} : {2}", pWhere, tn, tn.ccData);
            }
            Console.WriteLine("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
        }

        private void LoadIndoorImages()
        {
            foreach (LanriDor.TSIndoorGroup i in LanriDor.TSApplication.Instance.TALVATOData.indoorGroups)
            {
                // Magenta is made transparent on the group's own image before it is added under
                // the group's id as key.
                i.Image.MakeTransparent(Color.Magenta);
                imageList1.Images.Add(i.id.ToString(), i.Image);
            }
        }

        private static void CreatePaimsModules(TCCNode paimsNode)
        {
            // Only AMY nodes get modules; one module node is created for each value of
            // PAimsModuleType.
            if (paimsNode.ccData.CCType != TCCData.eCCType.AMY)
            {
                return;
            }

            foreach (PAimsModuleType type in Enum.GetValues(typeof(PAimsModuleType)))
            {
                paimsNode.Nodes.Add(PAimsModuleNode.CreateInstance(type, true));
            }
        }

        private static bool CanRemoveLink(TCCNode node)
        {
            // True only for LINK nodes that are at the top level or not under a COMMS_ADAPTOR_AUTO
            // node. Example: a LINK whose parent is COMMS_ADAPTOR_AUTO gives false; a top-level
            // LINK gives true.
            return
                node.ccData.CCType == TCCData.eCCType.LINK &&
                (
                    node.Parent == null ||
                    (
                        node.Parent != null &&
                        !(((TCCNode)node.Parent).ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                    ));
        }

        private ToolStripMenuItem GetRemoveMenuItem(TCCNode node)
        {
            // The label depends on whether the node is a system; the item is disabled when the
            // node reports it cannot be removed.
            var remove = new ToolStripMenuItem(node.ccData.CCType == TCCData.eCCType.SYSTEM ? txt.Ctrls_ReleaseSystem : txt.Ctrls_DeleteController)
            {
                Enabled = node.CanRemove
            };
            remove.Click += (s, arg) =>
            {
                // After removing, controllers are renumbered and the tree updated; the menu is
                // closed here explicitly because GetContextMenu cancels closes caused by item
                // clicks.
                node.doRemove(node.TreeView);
                TCCNode.UpdateSystemControllers(this.treeView1);
                this.doUpdateTreeView(this.treeView1);
                LanriDor.TfrmMain.Current.SetProjectChangedState();
                ((ContextMenuStrip)remove.Owner).Close();
            };
            return remove;
        }

        private ContextMenuStrip GetContextMenu(TCCNode node)
        {
            var contextMenu = new ContextMenuStrip();

            // http://stackoverflow.com/questions/21071538/right-click-contextmenustrip-is-closed-when-any-item-is-clicked
            // http://www.codeproject.com/Articles/22211/Preventing-the-ContextMenuStrip-from-hiding
            contextMenu.Closing += (sender, args) =>
            {
                // Cancelling item-click closes keeps the menu open, so several modules or models
                // can be toggled in one visit; other close reasons still close it.
                if (args.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                {
                    args.Cancel = true;
                }
            };

            if (node.ccData is ITCCData_DBMapped)
            {
                AddMenuItemsForDBMappedCentralController(contextMenu, node);            
            }
            // Every type except PAIMS module controllers and links gets a remove item; links get
            // one only when CanRemoveLink agrees, module controllers never. Example: a LINK under
            // a COMMS_ADAPTOR_AUTO node gets no remove item.
            if (node.ccData.CCType != TCCData.eCCType.PAIMSModuleController && node.ccData.CCType != TCCData.eCCType.LINK)
            {
                var item = GetRemoveMenuItem(node);
                contextMenu.Items.Add(item);
            }
            else if (CanRemoveLink(node))
            {
                var item = GetRemoveMenuItem(node);
                contextMenu.Items.Add(item);
            }

            // Both an AMY node and any of its module nodes show the AMY's module list.
            PAimsNode paimsNode = GetPaimsNode(node);
            if (paimsNode != null)
            {
                AddMenuItemsForPaims(contextMenu, paimsNode);                
            }

            return contextMenu;
        }

        private void AddMenuItemsForDBMappedCentralController(ContextMenuStrip contextMenu, TCCNode node)
        {
            ITCCData_DBMapped ccData_dbMapped = node.ccData as ITCCData_DBMapped;
            if (ccData_dbMapped == null)
            {
                return;
            }
            // Lists every central controller sharing the node's CCTypeId, in Order sequence,
            // checking the one whose Id matches the node's current model.
            int currentModel = ccData_dbMapped.Id;
            int currentTypeId = ccData_dbMapped.DataObject.CCTypeId;
            var supportedModels = 
                    LanriDor.TSApplication.Instance.TALVATOData.CentralControllers.Where(c => c.CCTypeId == currentTypeId).OrderBy(c => c.Order);
            var modelItems = new List<ToolStripMenuItem>();
            foreach (LanriDor.TSCentralController controller in supportedModels)
            {
                var modelDescr = controller.Model;
                // Former models get a translated suffix.
                if (controller.IsFormer)
                    modelDescr += " " + LanriDor.TSApplication.Instance.translateString(1626);

                var newModel = new ToolStripMenuItem(modelDescr)
                {
                    Checked = (controller.Id == currentModel)
                };

                newModel.Click += (sender, args) =>
                {
                    // The items act like radio buttons: choosing an unchecked model unchecks the
                    // others and stores its Id in the node data. Clicking the checked one changes
                    // nothing but still updates the tree and marks the project changed.
                    if (! newModel.Checked)
                    {
                        //turn all the other modles off
                        foreach (var item in modelItems)
                        {
                            if (item != newModel)
                            {
                                ((ToolStripMenuItem)item).Checked = false;
                            }
                        }
                        newModel.Checked = true;
                        ccData_dbMapped.Id = controller.Id;
                    }
                    doUpdateTreeView(treeView1);
                    LanriDor.TfrmMain.Current.SetProjectChangedState();
                };
                modelItems.Add(newModel);
                contextMenu.Items.Add(newModel);
            }
        }

        private static PAimsNode GetPaimsNode(TCCNode node)
        {
            // AMY returns the node itself; a module controller returns its parent, which must be a
            // PAimsNode for the cast; any other type gives null.
            switch (node.ccData.CCType)
            {
                case TCCData.eCCType.AMY:
                    return (PAimsNode)node;
                case TCCData.eCCType.PAIMSModuleController :
                    return (PAimsNode) node.Parent;
                default:
                   return null;
            }
         }

        private void AddMenuItemsForPaims(ToolStrip contextMenu, PAimsNode paimsNode)
        {
            foreach (PAimsModuleType type in Enum.GetValues(typeof(PAimsModuleType)))
            {
                // Each enum member must carry exactly one LocalizationStringIdAttribute, since
                // both Single calls throw otherwise; its id gives the translated label.
                var attribute = (LocalizationStringIdAttribute)type.GetType().GetMember(type.ToString()).Single().GetCustomAttributes(typeof(LocalizationStringIdAttribute), false).Single();
                var item = new ToolStripMenuItem(LanriDor.TSApplication.Instance.translateString(attribute.StringId));
                // Base cannot be toggled; the check mark shows whether the AMY node holds that
                // module.
                item.Enabled = (type != PAimsModuleType.Base);
                item.Checked = paimsNode.ContainsModule(type);

                item.Click += (sender, args) =>
                {
                    // Toggles the module: a checked item removes the one child of that type, as
                    // Single requires exactly one; an unchecked item adds a new module node. Then
                    // the tree is updated and the project marked changed.
                    if (item.Checked)
                    {
                        paimsNode.Nodes.Remove(paimsNode.Nodes.OfType<PAimsModuleNode>().Single(moduleNode => moduleNode.ccData.Type == type));
                        item.Checked = false;
                    }
                    else
                    {
                        paimsNode.Nodes.Add(PAimsModuleNode.CreateInstance(type, false));
                        item.Checked = true;
                    }
                    doUpdateTreeView(treeView1);
                    LanriDor.TfrmMain.Current.SetProjectChangedState();
                };
                contextMenu.Items.Add(item);
            }
        }
    }
}
