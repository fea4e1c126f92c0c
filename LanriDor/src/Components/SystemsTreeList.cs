/*
 * Shows the current project's systems as a tree under one root node, with a tri-state check mark
 * on each node drawn from a state image list, so the user can pick systems to print and edit the
 * print areas of mounting systems. OnLoad builds the tree from
 * TfrmMain.Current.CurrentProject.Systems, putting SystemViewModel instances under one group node
 * and all other systems under another, then restores checks from the project's "SystemsToPrint"
 * property. Each node keeps its check state in its Tag. SetCheckedNode toggles a node, pushes the
 * new state down to its descendants, recomputes its ancestors and raises SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes.structs;
using LanriDor.Forms;
using LanriDor.Properties;

namespace LanriDor.Components
{
    internal sealed class SystemsTreeList : UserControl
    {
        /// <summary>
        /// Maps each project system to its tree node. GetSelectedSystems and SelectSystems both go
        /// through this map, so a system absent from it can be neither reported nor preselected.
        /// </summary>
        private readonly Dictionary<SystemViewModelBase, TreeListNode> _systemNodes =
            new Dictionary<SystemViewModelBase, TreeListNode>();

        /// <summary>
        /// Each entry's value is copied onto its key's PrintSettings by SaveDrawingsSetting.
        /// </summary>
        private readonly Dictionary<SystemViewModel.SystemPart, SystemViewModel.PrintAreaSettings> _printSettings =
            new Dictionary<SystemViewModel.SystemPart, SystemViewModel.PrintAreaSettings>();

        /// <summary>
        /// Group nodes are created lazily by the RootNode, PrincipleSystemNode and
        /// MountingSystemNode properties. A group therefore exists only if at least one system of
        /// its kind was appended.
        /// </summary>
        private TreeListNode _rootNode;
        private TreeListNode _principleSystemNode;
        private TreeListNode _mountingSystemNode;

        private TreeList treeList;
        private ImageList imageList;
        private IContainer components;
        private RepositoryItemButtonEdit customRegionButton;
        private TreeListColumn customRegionColumn;
        private TreeListColumn systemsTreeListColumn;

        public SystemsTreeList()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tree is filled only when the host process is not named "devenv", such as when
            // the control is opened in the Visual Studio designer. There TfrmMain.Current and the
            // translation service are not set up.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                SetText();
                InitData();
                var systems = TfrmMain.Current.CurrentProject.Properties.GetValue("SystemsToPrint")
                              as IList<SystemViewModelBase>;
                // SystemsToPrint may be missing or of another type, in which case the cast yields
                // null and SelectSystems falls back to its default.
                SelectSystems(systems);

                // Buttons[0] is the only button InitializeComponent adds to the editor.
                customRegionButton.Buttons[0].ToolTip = TSApplication.Instance.translateString(1545); //"Выбрать область"
            }
        }

        public IEnumerable<SystemViewModelBase> GetSelectedSystems()
        {
            return GetSystemNodesWithState(CheckState.Checked);
        }

        public void SaveDrawingsSetting()
        {
            foreach (var printSetting in _printSettings)
            {
                printSetting.Key.PrintSettings.FitOption = printSetting.Value.FitOption;
                printSetting.Key.PrintSettings.CustomArea = printSetting.Value.CustomArea;
            }
        }

        /// <summary>
        /// The query is lazy: Tags are read when the caller enumerates it, not when this method is
        /// called.
        /// </summary>
        private IEnumerable<SystemViewModelBase> GetSystemNodesWithState(CheckState checkState)
        {
            return from systemNode in _systemNodes
                   let state = GetCheckState(systemNode.Value.Tag)
                   where state == checkState
                   select systemNode.Key;
        }

        private void SetText()
        {
            systemsTreeListColumn.Caption = TSApplication.Instance.translateString(487); //Системы
        }

        /// <summary>
        /// Nodes are appended in project order. A SystemViewModel goes under the mounting group and
        /// any other system under the principle group. Each system must be distinct, because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        private void InitData()
        {
            treeList.SelectImageList = null;
            if (TfrmMain.Current != null)
            {
                foreach (var system in TfrmMain.Current.CurrentProject.Systems)
                {
                    var mountingSystem = system as SystemViewModel;
                    if (mountingSystem != null)
                    {
                        var node = treeList.AppendNode(new object[] { mountingSystem }, MountingSystemNode);
                        _systemNodes.Add(mountingSystem, node);
                    }
                    else
                    {
                        var node = treeList.AppendNode(new object[] { system }, PrincipleSystemNode);
                        _systemNodes.Add(system, node);
                    }
                }
            }
            treeList.ExpandAll();
        }

        /// <summary>
        /// Each listed system is toggled, not set, so a system listed twice ends up unchecked.
        /// Nulls and systems not in the tree are skipped. If nothing matched, the first top-level
        /// node, which is the root whenever any system exists, is toggled. That checks the whole
        /// tree.
        /// </summary>
        private void SelectSystems(IEnumerable<SystemViewModelBase> systemViewModels)
        {
            bool anySelected = false;
            if (systemViewModels != null)
            {
                var systemViewModelsEnumerator = systemViewModels.GetEnumerator();
                while (systemViewModelsEnumerator.MoveNext())
                {
                    TreeListNode systemNode;
                    if (systemViewModelsEnumerator.Current != null && _systemNodes.TryGetValue(systemViewModelsEnumerator.Current, out systemNode))
                    {
                        SetCheckedNode(systemNode);
                        anySelected = true;
                    }
                }
            }
            if (!anySelected && treeList.Nodes.Count > 0)
            {
                SetCheckedNode(treeList.Nodes[0]);
            }
        }

        private TreeListNode RootNode
        {
            get
            {
                // A parent index of -1 makes the root a top-level node.
                return _rootNode ?? (_rootNode = treeList.AppendNode(new object[] {TSApplication.Instance.translateString(489)}, -1));
            }
        }

        private TreeListNode PrincipleSystemNode
        {
            get
            {
                return _principleSystemNode ?? (_principleSystemNode = treeList.AppendNode(new object[] { TSApplication.Instance.translateString(963) }, RootNode));
            }
        }

        private TreeListNode MountingSystemNode
        {
            get
            {
                return _mountingSystemNode ?? (_mountingSystemNode = treeList.AppendNode(new object[] {TSApplication.Instance.translateString(962)}, RootNode));
            }
        }

        /// <summary>
        /// A null Tag means the node was never touched and counts as Unchecked. Any other Tag must
        /// hold a boxed CheckState, or the cast throws.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null)
                return (CheckState)obj;
            else
                return CheckState.Unchecked;
        }

        /// <summary>
        /// Toggles a node. Unchecked or Indeterminate becomes Checked, and Checked becomes
        /// Unchecked. The new state is written to the node and all its descendants, the ancestors
        /// are recomputed, and all of this happens inside BeginUpdate/EndUpdate so the tree
        /// repaints once.
        /// </summary>
        private void SetCheckedNode(TreeListNode node)
        {
            // this is a part of the mounting system. We should not process it
            if (node.GetValue(0) is SystemViewModel.SystemPart)
                return;

            CheckState state = GetCheckState(node.Tag);
            if (state == CheckState.Indeterminate || state == CheckState.Unchecked)
                state = CheckState.Checked;
            else
                state = CheckState.Unchecked;

            treeList.BeginUpdate();
            node.Tag = state;
            SetCheckedChildNodes(node, state);
            SetCheckedParentNodes(node, state);
            treeList.EndUpdate();

            OnSelectionChanged();
        }

        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Tag = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// A parent takes the same state as the toggled node only if all of its children now share
        /// that state, otherwise it becomes Indeterminate. The recursion keeps comparing against
        /// the original state. So once a parent turns Indeterminate, every ancestor above it does
        /// too, because that parent no longer matches. For example, checking one of two unchecked
        /// systems under a group makes the group and the root Indeterminate.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool isIndeterminate = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    CheckState state = node.ParentNode.Nodes[i].Tag == null ? CheckState.Unchecked : (CheckState)(node.ParentNode.Nodes[i].Tag);
                    if (!check.Equals(state))
                    {
                        isIndeterminate = true;
                        break;
                    }
                }
                node.ParentNode.Tag = isIndeterminate ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        /// <summary>
        /// Image indices follow the check state: 0 for unchecked, 1 for checked, 2 for
        /// indeterminate, and 3 for SystemPart nodes, which take no check mark.
        /// </summary>
        private void TreeListOnGetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.GetValue(0) is SystemViewModel.SystemPart)
            {
                e.NodeImageIndex = 3;
                return;
            }
            var state = GetCheckState(e.Node.Tag);
            if (state == CheckState.Unchecked)
            {
                e.NodeImageIndex = 0;
            }
            else if (state == CheckState.Checked)
            {
                e.NodeImageIndex = 1;
            }
            else
            {
                e.NodeImageIndex = 2;
            }
        }

        private void TreeListOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                SetCheckedNode(treeList.FocusedNode);
            }
        }

        /// <summary>
        /// A left click on the state image toggles the node. A click in column 1 on a
        /// mounting-system row opens PrintAreaForm with a SelectionInfo for each part, filled from
        /// that part's current print settings.
        /// </summary>
        private void TreeListOnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hi = treeList.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.HitInfoType == HitInfoType.StateImage)
                {
                    SetCheckedNode(hi.Node);
                }
                else if (hi.Column != null && hi.Column.AbsoluteIndex == 1)
                {
                    var mountingSystemOnClick = hi.Node == null ? null : hi.Node.GetValue(0) as SystemViewModel;
                    if (mountingSystemOnClick != null)
                    {
                        var systemPartsInfo = mountingSystemOnClick.SystemParts.Select(part => new SelectionInfo(part, part.PrintSettings.FitOption, part.PrintSettings.CustomArea)).ToList();
                        using (var selectorForm = new PrintAreaForm(systemPartsInfo))
                        {
                            if (!selectorForm.IsDisposed && selectorForm.ShowDialog(this) == DialogResult.OK)
                            {
                                // After OK, each part's FitOption and CustomArea are overwritten
                                // from its SelectionInfo. The project is flagged as changed only
                                // if some value differed, and an existing changed flag is never
                                // cleared.
                                bool changed = false;
                                foreach (var item in systemPartsInfo)
                                {
                                    changed |= item.SystemPart.PrintSettings.FitOption != item.FitOption;
                                    item.SystemPart.PrintSettings.FitOption = item.FitOption;
                                    changed |= item.SystemPart.PrintSettings.CustomArea != item.CustomArea;
                                    item.SystemPart.PrintSettings.CustomArea = item.CustomArea;
                                }
                                TfrmMain.Current.CurrentProject.ProjectChanged |= changed;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only mounting-system rows get the button editor in column 1. Other rows keep the default
        /// editor.
        /// </summary>
        private void TreeListOnGetCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node.GetValue(0) is SystemViewModel && e.Column.AbsoluteIndex == 1)
            {
                e.RepositoryItem = customRegionButton;
            }
        }

        /// <summary>
        /// Editing is allowed only when the focused node holds a SystemViewModel.
        /// </summary>
        private void TreeListOnShowingEditor(object sender, CancelEventArgs e)
        {
            var mountingSystem = treeList.FocusedNode == null ? null : treeList.FocusedNode.GetValue(0) as SystemViewModel;
            e.Cancel = mountingSystem == null;
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber leaving between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        private void OnSelectionChanged()
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Disposing components disposes the image list, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up two columns: the system name column and a fixed 32-pixel column that hosts the
        /// print-area button. It also wires the tree events that drive the check logic. Images 0 to
        /// 3 of the state list must line up with the indices chosen in TreeListOnGetStateImage.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SystemsTreeList));
            treeList = new TreeList();
            systemsTreeListColumn = new TreeListColumn();
            customRegionColumn = new TreeListColumn();
            customRegionButton = new RepositoryItemButtonEdit();
            imageList = new ImageList(components);
            ((ISupportInitialize)treeList).BeginInit();
            ((ISupportInitialize)customRegionButton).BeginInit();
            SuspendLayout();
            // 
            // treeList
            // 
            treeList.Columns.AddRange(new TreeListColumn[] { systemsTreeListColumn, customRegionColumn });
            treeList.Dock = DockStyle.Fill;
            treeList.Location = new Point(0, 0);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowRoot = false;
            treeList.RepositoryItems.AddRange(new RepositoryItem[] { customRegionButton });
            treeList.ShowButtonMode = ShowButtonModeEnum.Default;
            treeList.Size = new Size(551, 300);
            treeList.StateImageList = imageList;
            treeList.TabIndex = 6;
            treeList.GetStateImage += TreeListOnGetStateImage;
            treeList.CustomNodeCellEdit += TreeListOnGetCustomNodeCellEdit;
            treeList.ShowingEditor += TreeListOnShowingEditor;
            treeList.KeyDown += TreeListOnKeyDown;
            treeList.MouseDown += TreeListOnMouseDown;
            // 
            // systemsTreeListColumn
            // 
            systemsTreeListColumn.Caption = "@Systems";
            systemsTreeListColumn.FieldName = "systemsTreeListColumn";
            systemsTreeListColumn.MinWidth = 27;
            systemsTreeListColumn.Name = "systemsTreeListColumn";
            systemsTreeListColumn.OptionsColumn.AllowEdit = false;
            systemsTreeListColumn.Visible = true;
            systemsTreeListColumn.VisibleIndex = 0;
            systemsTreeListColumn.Width = 515;
            // 
            // customRegionColumn
            // 
            customRegionColumn.FieldName = "customRegionColumn";
            customRegionColumn.Name = "customRegionColumn";
            customRegionColumn.OptionsColumn.AllowEdit = false;
            customRegionColumn.OptionsColumn.AllowSort = false;
            customRegionColumn.OptionsColumn.FixedWidth = true;
            customRegionColumn.Visible = true;
            customRegionColumn.VisibleIndex = 1;
            customRegionColumn.Width = 32;
            // 
            // customRegionButton
            // 
            customRegionButton.AllowNullInput = DefaultBoolean.True;
            customRegionButton.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Glyph, "", 16, true, true, false, HorzAlignment.Center,
                    (Image)resources.GetObject("customRegionButton.Buttons"))
            });
            customRegionButton.Name = "customRegionButton";
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "");
            imageList.Images.SetKeyName(1, "");
            imageList.Images.SetKeyName(2, "");
            imageList.Images.SetKeyName(3, "");
            // 
            // SystemsTreeList
            // 
            Controls.Add(treeList);
            Name = "SystemsTreeList";
            Size = new Size(551, 300);
            ((ISupportInitialize)treeList).EndInit();
            ((ISupportInitialize)customRegionButton).EndInit();
            ResumeLayout(false);
        }
    }
}
