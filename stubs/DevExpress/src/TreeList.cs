// Stand-in for DevExpress: XtraTreeList built on the Windows Forms tree view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum { Default }
    public enum HitInfoType { None, Cell, Button, StateImage, Column, Empty }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex)
        {
            Node = node;
            NodeImageIndex = nodeImageIndex;
        }

        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; }
    }

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    /// <summary>A tree of nodes holding one value per column; the first column's value is the node's text.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        int nextId;

        public TreeList()
        {
            Nodes = new TreeListNodes(base.Nodes, null);
            HideSelection = false;
        }

        public new TreeListNodes Nodes { get; }
        /// <summary>
        /// Only the first column's value appears, as the node text of a plain tree view; DevExpress
        /// TreeList draws every visible column as a cell.
        /// </summary>
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// The view and behavior options are only stored: grid lines, the indicator and Editable
        /// change nothing here, as they do in DevExpress.
        /// </summary>
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public object SelectImageList { get; set; }

        public event GetStateImageEventHandler GetStateImage;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CancelEventHandler ShowingEditor;

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(nextId++, this, nodeData as object[] ?? new[] { nodeData });
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            if (parentNode != null && !OptionsView.ShowRoot && parentNode.ParentNode == null) parentNode.Expand();
            UpdateStateImage(node);
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
        }

        public TreeListNode FindNodeByID(int id)
        {
            return AllNodes(Nodes).FirstOrDefault(n => n.Id == id);
        }

        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (var child in AllNodes(node.Nodes)) yield return child;
            }
        }

        public new void EndUpdate()
        {
            base.EndUpdate();
            RefreshStateImages();
        }

        public void RefreshStateImages()
        {
            if (GetStateImage == null) return;
            foreach (var node in AllNodes(Nodes)) UpdateStateImage(node);
        }

        /// <summary>
        /// GetStateImage is raised only when a node is appended, on EndUpdate, EndInit, mouse up
        /// and key up, not each time a node is drawn as DevExpress does.
        /// </summary>
        void UpdateStateImage(TreeListNode node)
        {
            if (GetStateImage == null) return;
            var args = new GetStateImageEventArgs(node, node.StateImageIndex);
            GetStateImage(this, args);
            if (node.StateImageIndex != args.NodeImageIndex) node.StateImageIndex = args.NodeImageIndex;
        }

        /// <summary>The last visible columns sit at the right edge with their widths; the first column takes the rest.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo { Node = GetNodeAt(point) as TreeListNode };
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            int right = ClientSize.Width;
            for (int i = visible.Count - 1; i > 0; i--)
            {
                if (point.X >= right - visible[i].Width)
                {
                    info.Column = visible[i];
                    break;
                }
                right -= visible[i].Width;
            }
            if (info.Column == null && visible.Count > 0) info.Column = visible[0];
            // Any hit on a node outside its label bounds is reported as StateImage, where
            // DevExpress tells buttons, indents and cells apart.
            info.HitInfoType = info.Node == null ? HitInfoType.Empty : info.Node.Bounds.Contains(point) ? HitInfoType.Cell : HitInfoType.StateImage;
            return info;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RefreshStateImages();
            var info = CalcHitInfo(e.Location);
            if (info.Node == null || info.Column == null || CustomNodeCellEdit == null) return;
            var args = new GetCustomNodeCellEditEventArgs(info.Node, info.Column);
            CustomNodeCellEdit(this, args);
            if (args.RepositoryItem == null) return;
            // ShowingEditor is raised but no editor ever opens, whatever the handler sets, unlike
            // DevExpress, which shows the repository item's in-place editor unless the event is
            // cancelled.
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            RefreshStateImages();
        }

        /// <summary>
        /// AllowExpandOnDblClick is not checked, so the tree view still expands or collapses a node
        /// on double click when it is false.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        public void BeginInit() { }
        public void EndInit() { RefreshStateImages(); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        internal TreeListColumnCollection Owner { get; set; }
        public int AbsoluteIndex { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public new void Add(TreeListColumn column)
        {
            column.Owner = this;
            base.Add(column);
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A tree node carrying one value per column.</summary>
    public class TreeListNode : TreeNode
    {
        readonly object[] values;

        internal TreeListNode(int id, TreeList owner, object[] values)
        {
            Id = id;
            TreeList = owner;
            this.values = values;
            Nodes = new TreeListNodes(base.Nodes, this);
            Text = values.Length > 0 ? values[0]?.ToString() : "";
        }

        public int Id { get; }
        public TreeList TreeList { get; }
        public new TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
        /// <summary>
        /// Visible is only stored; a node set to false stays on screen, unlike DevExpress, which
        /// hides it.
        /// </summary>
        public bool Visible { get; set; } = true;

        public TreeListNode PrevVisibleNode { get { return PrevVisibleNodeOf(this); } }
        public TreeListNode NextVisibleNode { get { return NextVisibleNodeOf(this); } }

        static TreeListNode PrevVisibleNodeOf(TreeNode node) { return node.PrevVisibleNode as TreeListNode; }
        static TreeListNode NextVisibleNodeOf(TreeNode node) { return node.NextVisibleNode as TreeListNode; }

        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
        }

        public object GetValue(TreeListColumn column)
        {
            return column == null ? null : GetValue(column.AbsoluteIndex);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeNodeCollection nodes;

        internal TreeListNodes(TreeNodeCollection nodes, TreeListNode parentNode)
        {
            this.nodes = nodes;
            ParentNode = parentNode;
        }

        public TreeListNode ParentNode { get; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return (TreeListNode)nodes[index]; } }

        internal void Add(TreeListNode node) { nodes.Add(node); }
        public void Remove(TreeListNode node) { nodes.Remove(node); }
        public void Clear() { nodes.Clear(); }
        public int IndexOf(TreeListNode node) { return nodes.IndexOf(node); }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.Cast<TreeListNode>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
