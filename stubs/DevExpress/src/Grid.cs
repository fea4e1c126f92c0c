// Stand-in for DevExpress: XtraGrid views shown through a Windows Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class ControlNavigator
    {
        public string Name { get; set; }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    /// <summary>Shows the rows of DataSource (and DataMember) as laid out by MainView's columns.</summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                // Assigning MainView only records the view and links it to this grid; its columns
                // are built later, in EndInit or Attach. In DevExpress the assigned view is shown
                // as soon as it is set.
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                }
            }
        }

        public void RefreshDataSource()
        {
            (mainView as ColumnView)?.RefreshData();
        }

        /// <summary>
        /// BeginInit does nothing in this stub, and all column building is left to EndInit. A view
        /// that is set up in code without a later EndInit call shows no columns here, because
        /// AutoGenerateColumns is off.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            (mainView as ColumnView)?.Attach();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
    }

    /// <summary>A column of a view; FieldName names the data source member it shows.</summary>
    public class GridColumn : Component
    {
        string caption = "";
        bool visible;
        int width = 75;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        /// <summary>
        /// VisibleIndex never changes Visible here, and hiding a column leaves its VisibleIndex as
        /// it was. In DevExpress, setting VisibleIndex to -1 hides a column, a non-negative value
        /// shows it, and a hidden column reports -1.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public int MinWidth { get; set; } = 20;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// GroupIndex is never read, so rows are never grouped. DevExpress groups rows by the
        /// columns whose GroupIndex is zero or more.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        /// <summary>
        /// SummaryItem is never read, so no footer totals are computed or shown. In DevExpress a
        /// SummaryType other than None shows the total in the view footer.
        /// </summary>
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public ColumnView View { get; internal set; }
        internal DataGridViewColumn GridColumnView { get; set; }

        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; if (GridColumnView != null) GridColumnView.HeaderText = caption; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && VisibleIndex < 0) VisibleIndex = View == null ? 0 : View.Columns.Count(c => c != this && c.Visible);
                if (GridColumnView != null) GridColumnView.Visible = value;
            }
        }

        public int Width
        {
            get { return GridColumnView != null ? GridColumnView.Width : width; }
            set { width = value; if (GridColumnView != null) GridColumnView.Width = value; }
        }

        public override string ToString() { return caption; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }

        public new void Add(GridColumn column)
        {
            column.View = view;
            base.Add(column);
            view.ResetColumns();
        }

        public new bool Remove(GridColumn column)
        {
            var removed = base.Remove(column);
            view.ResetColumns();
            return removed;
        }

        public new void Clear()
        {
            base.Clear();
            view.ResetColumns();
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = AddField(fieldName);
            column.Caption = caption;
            column.Visible = true;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    /// <summary>Lets a handler change the colours a cell is painted with.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(AppearanceObject appearance, int rowHandle, GridColumn column)
        {
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
        }

        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        protected virtual void OnGridControlChanged() { }

        public void BeginInit() { }
        public virtual void EndInit() { }
        /// <summary>
        /// SuspendLayout only defers layout, so the grid still repaints and raises events between
        /// BeginUpdate and EndUpdate. DevExpress's BeginUpdate holds back both painting and
        /// internal updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { GridControl?.SuspendLayout(); }
        public void EndUpdate() { GridControl?.ResumeLayout(); }
        public virtual void RefreshData() { }
        public void Invalidate() { GridControl?.Invalidate(); }
        public bool PostEditor() { return GridControl == null || GridControl.EndEdit(); }
        public void ShowEditor() { GridControl?.BeginEdit(true); }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>A view whose columns lay out the grid; row handles are the grid's row indexes.</summary>
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;
        int focusedRowHandle = InvalidRowHandle;
        bool attached;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public GridColumn FocusedColumn
        {
            get
            {
                var cell = GridControl?.CurrentCell;
                return cell == null ? null : Columns.FirstOrDefault(c => c.GridColumnView == cell.OwningColumn);
            }
            set
            {
                if (GridControl == null || value?.GridColumnView == null || GridControl.CurrentRow == null) return;
                GridControl.CurrentCell = GridControl.CurrentRow.Cells[value.GridColumnView.Index];
            }
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;

        public int RowCount { get { return GridControl == null ? 0 : GridControl.Rows.Count; } }
        public int SelectedRowsCount { get { return GridControl == null ? 0 : GridControl.SelectedRows.Count; } }

        public int FocusedRowHandle
        {
            // Rows bound in with no current row (Mono's grid makes none for them) have the first one focused, as in the grid.
            get { return GridControl?.CurrentRow?.Index ?? (RowCount > 0 ? 0 : InvalidRowHandle); }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count) return;
                int column = GridControl.CurrentCell?.ColumnIndex ?? FirstVisibleColumnIndex();
                if (column < 0) return;
                GridControl.CurrentCell = GridControl.Rows[value].Cells[column];
            }
        }

        int FirstVisibleColumnIndex()
        {
            foreach (DataGridViewColumn c in GridControl.Columns)
                if (c.Visible) return c.Index;
            return -1;
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count;
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? GridControl.Rows[rowHandle].DataBoundItem : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            var rows = GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            if (rows.Count == 0 && GridControl.CurrentRow != null) rows.Add(GridControl.CurrentRow.Index);
            rows.Sort();
            return rows.ToArray();
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return null;
            if (column.GridColumnView != null) return GridControl.Rows[rowHandle].Cells[column.GridColumnView.Index].Value;
            return GetMemberValue(GetRow(rowHandle), column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellValue(rowHandle, column) : GetMemberValue(GetRow(rowHandle), fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column?.GridColumnView == null) return;
            GridControl.Rows[rowHandle].Cells[column.GridColumnView.Index].Value = value;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView view) view.Delete();
            else if (IsValidRowHandle(rowHandle) && !GridControl.Rows[rowHandle].IsNewRow) GridControl.Rows.RemoveAt(rowHandle);
        }

        public void RefreshRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle)) GridControl.InvalidateRow(rowHandle);
        }

        /// <summary>
        /// Control.Refresh only repaints the grid and does not reread the data. DevExpress's
        /// RefreshData reloads rows from the data source, so a list that raises no change
        /// notifications can look stale here.
        /// </summary>
        public override void RefreshData()
        {
            GridControl?.Refresh();
        }

        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { FocusedRowHandle = FocusedRowHandle + 1; }
        /// <summary>
        /// The list source index is returned unchanged. After a sort in this stub, that index and
        /// the grid row index at that position can name different records. DevExpress maps the
        /// index to the row handle of the same record.
        /// </summary>
        public int GetRowHandle(int listSourceRowIndex) { return listSourceRowIndex; }

        internal static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            if (row is DataRowView view) return view.Row.Table.Columns.Contains(member) ? view[member] : null;
            var property = TypeDescriptor.GetProperties(row)[member];
            return property?.GetValue(row);
        }

        protected override void OnGridControlChanged()
        {
            attached = false;
        }

        internal void ResetColumns()
        {
            if (GridControl == null || !attached) return;
            BuildColumns(GridControl);
        }

        public override void EndInit()
        {
            Attach();
        }

        /// <summary>Builds the grid's columns from Columns and routes the grid's events to this view.</summary>
        internal void Attach()
        {
            var grid = GridControl;
            if (grid == null || attached || grid.MainView != this) return;
            if (grid.DataSource is ISupportInitializeNotification source && !source.IsInitialized)
            {
                source.Initialized += (s, e) => Attach();
                return;
            }
            attached = true;
            BuildColumns(grid);
            if (wiredGrid == grid) return;
            wiredGrid = grid;
            Wire(grid);
        }

        DataGridView wiredGrid;
        Point correctedCell;
        string correctedText;

        void BuildColumns(DataGridView grid)
        {
            grid.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Concat(Columns.Where(c => !c.Visible)))
            {
                DataGridViewColumn view;
                // Only combo box and check edit items get their own cell type here. Every other
                // repository item, such as a date or lookup editor, falls through to a plain text
                // cell. DevExpress hosts each item's own editor in the cell.
                if (column.ColumnEdit is RepositoryItemComboBox combo)
                {
                    var comboColumn = new DataGridViewComboBoxColumn { FlatStyle = FlatStyle.Flat, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    foreach (var item in combo.Items) comboColumn.Items.Add(item);
                    view = comboColumn;
                }
                else if (column.ColumnEdit is RepositoryItemCheckEdit)
                    view = new DataGridViewCheckBoxColumn();
                else
                    view = new DataGridViewTextBoxColumn();
                view.Name = column.Name ?? column.FieldName;
                view.DataPropertyName = column.FieldName;
                view.HeaderText = column.Caption;
                view.Visible = column.Visible;
                view.Width = Math.Max(column.Width, column.MinWidth);
                view.MinimumWidth = Math.Max(2, column.MinWidth);
                view.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                view.SortMode = column.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (column.AppearanceCell.Options.UseForeColor) view.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
                if (column.AppearanceCell.Options.UseBackColor) view.DefaultCellStyle.BackColor = column.AppearanceCell.BackColor;
                if (column.AppearanceCell.Options.UseTextOptions)
                    view.DefaultCellStyle.Alignment = column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                        : column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                // A composite format such as "{0:n2}" is left off the cell style, so those cells
                // show unformatted values. GetRowCellDisplayText still goes through FormatInfo.
                // DevExpress applies both plain and composite format strings to cells.
                if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString) && !column.DisplayFormat.FormatString.Contains("{"))
                    view.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                column.GridColumnView = view;
                grid.Columns.Add(view);
            }
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            ApplyOptions(grid);
        }

        void Wire(DataGridView grid)
        {
            WireView(grid);

            int previousRow = InvalidRowHandle;
            grid.CurrentCellChanged += (s, e) =>
            {
                int row = FocusedRowHandle;
                if (row == previousRow) return;
                var args = new FocusedRowChangedEventArgs(previousRow, row);
                previousRow = row;
                FocusedRowChanged?.Invoke(this, args);
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var column = Columns.FirstOrDefault(c => c.GridColumnView == grid.Columns[e.ColumnIndex]);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                var cell = grid.CurrentCell;
                if (cell == null || !grid.IsCurrentCellDirty) return;
                var column = Columns.FirstOrDefault(c => c.GridColumnView == cell.OwningColumn);
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(cell.RowIndex, column, cell.EditedFormattedValue));
                if (cell is DataGridViewCheckBoxCell || cell is DataGridViewComboBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.CellBeginEdit += (s, e) =>
            {
                var args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            grid.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            grid.RowsAdded += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
            grid.RowsRemoved += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
            grid.DataBindingComplete += (s, e) => { ApplySortInfo(grid); RowCountChanged?.Invoke(this, EventArgs.Empty); };
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.Click += (s, e) => Click?.Invoke(this, e);
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.EditingControlShowing += (s, e) =>
            {
                var item = Columns.FirstOrDefault(c => c.GridColumnView == grid.CurrentCell?.OwningColumn)?.ColumnEdit;
                if (item == null) return;
                if (e.Control is ComboBox combo && item is RepositoryItemComboBox comboItem)
                {
                    combo.DropDownClosed -= OnGridComboClosed;
                    combo.DropDownClosed += OnGridComboClosed;
                    combo.Tag = comboItem;
                }
            };
            grid.CellValidating += (s, e) =>
            {
                var item = Columns.FirstOrDefault(c => c.GridColumnView == grid.Columns[e.ColumnIndex])?.ColumnEdit as RepositoryItemTextEdit;
                var editor = grid.EditingControl as TextBox;
                if (item == null || editor == null || !grid.IsCurrentCellInEditMode) return;
                // The cell's text box is shown to the item's handlers as a TextEdit; what they make of the text goes back.
                using (var textEdit = new XtraEditors.TextEdit { Text = editor.Text })
                {
                    var args = new CancelEventArgs();
                    item.RaiseValidating(textEdit, args);
                    if (args.Cancel) e.Cancel = true;
                    if (textEdit.Text != editor.Text)
                    {
                        editor.Text = textEdit.Text;
                        correctedCell = new Point(e.ColumnIndex, e.RowIndex);
                        correctedText = textEdit.Text;
                    }
                }
            };
            grid.CellEndEdit += (s, e) =>
            {
                if (correctedText == null || correctedCell != new Point(e.ColumnIndex, e.RowIndex)) return;
                var text = correctedText;
                correctedText = null;
                var cell = grid[e.ColumnIndex, e.RowIndex];
                try { cell.Value = string.IsNullOrEmpty(text) && cell.ValueType != null && cell.ValueType != typeof(string) ? (object)DBNull.Value : Convert.ChangeType(text, cell.ValueType ?? typeof(string)); }
                catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException) { }
            };
            grid.CellParsing += (s, e) =>
            {
                if (correctedText != null && correctedCell == new Point(e.ColumnIndex, e.RowIndex))
                {
                    e.Value = correctedText;
                    correctedText = null;
                    if (e.DesiredType != typeof(string) && e.DesiredType != typeof(object))
                    {
                        try { e.Value = string.IsNullOrEmpty((string)e.Value) ? (object)DBNull.Value : Convert.ChangeType(e.Value, e.DesiredType); }
                        catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException) { return; }
                    }
                    e.ParsingApplied = true;
                    return;
                }
                var item = Columns.FirstOrDefault(c => c.GridColumnView == grid.Columns[e.ColumnIndex])?.ColumnEdit;
                if (item == null || !item.HasParseEditValue) return;
                object value = e.Value;
                if (e.DesiredType == typeof(DateTime) && value is string text && DateTime.TryParse(text, out var date)) value = date;
                var args = new XtraEditors.Controls.ConvertEditValueEventArgs(value);
                item.RaiseParseEditValue(grid.EditingControl ?? (object)grid, args);
                if (!args.Handled) return;
                e.Value = args.Value;
                e.ParsingApplied = true;
            };
        }

        static void OnGridComboClosed(object sender, EventArgs e)
        {
            ((sender as ComboBox)?.Tag as RepositoryItemComboBox)?.RaiseClosed(sender, new XtraEditors.Controls.ClosedEventArgs(XtraEditors.Controls.PopupCloseMode.Normal));
        }

        void ApplySortInfo(DataGridView grid)
        {
            // Only the first SortInfo entry is applied, as a single-column sort. DevExpress sorts
            // by every entry in order, so a second key here is ignored.
            var sort = SortInfo.FirstOrDefault();
            if (sort?.Column?.GridColumnView == null || grid.DataSource == null) return;
            try
            {
                grid.Sort(sort.Column.GridColumnView, sort.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
            catch (InvalidOperationException)
            {
            }
        }

        internal virtual void ApplyOptions(DataGridView grid) { }
        internal virtual void WireView(DataGridView grid) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreviewLines { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    /// <summary>The rows-and-columns view; custom drawing and cell styles are raised from the grid's painting.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;

        public Rectangle CustomizationFormBounds { get; set; }
        public int DataRowCount { get { return RowCount; } }

        public int TopRowIndex
        {
            get { return GridControl == null ? 0 : Math.Max(0, GridControl.FirstDisplayedScrollingRowIndex); }
            set { if (GridControl != null && value >= 0 && value < GridControl.Rows.Count) GridControl.FirstDisplayedScrollingRowIndex = value; }
        }

        /// <summary>Makes a visible column for each member of the data source.</summary>
        public void PopulateColumns()
        {
            PopulateColumns(GridControl?.DataSource);
        }

        /// <summary>Makes a visible column for each member of the given data source (a table, a list).</summary>
        public void PopulateColumns(object rows)
        {
            Columns.Clear();
            var list = rows is IListSource source ? source.GetList() : rows as IList;
            PropertyDescriptorCollection properties = null;
            if (list is ITypedList typed) properties = typed.GetItemProperties(null);
            else if (list != null && list.Count > 0) properties = TypeDescriptor.GetProperties(list[0]);
            if (properties == null) return;
            foreach (PropertyDescriptor property in properties) Columns.AddVisible(property.Name, property.DisplayName);
            ResetColumns();
        }

        /// <summary>Writes the rows as tab separated text, a header line first.</summary>
        public void ExportToXls(string filePath)
        {
            // The file holds tab-separated text whatever its extension. DevExpress's ExportToXls
            // writes an Excel workbook with the view's formatting.
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var text = new System.Text.StringBuilder();
            text.AppendLine(string.Join("\t", visible.Select(c => c.Caption)));
            for (int row = 0; row < RowCount; row++)
                text.AppendLine(string.Join("\t", visible.Select(c => GetRowCellDisplayText(row, c))));
            System.IO.File.WriteAllText(filePath, text.ToString());
        }

        internal bool ValidateEditorValue(DataGridViewCellValidatingEventArgs e, object value)
        {
            if (ValidatingEditor == null) return true;
            var args = new XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, args);
            if (args.Valid) return true;
            var invalid = new XtraEditors.Controls.InvalidValueExceptionEventArgs(args.ErrorText, value);
            InvalidValueException?.Invoke(this, invalid);
            if (invalid.ExceptionMode == XtraEditors.Controls.ExceptionMode.DisplayError && !string.IsNullOrEmpty(invalid.ErrorText))
                MessageBox.Show(invalid.ErrorText, invalid.WindowCaption ?? "");
            return invalid.ExceptionMode == XtraEditors.Controls.ExceptionMode.Ignore;
        }

        internal override void ApplyOptions(DataGridView grid)
        {
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.SelectionMode = FocusRectStyle == DrawFocusRectStyle.CellFocus ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (OptionsView.ShowVertLines == false && OptionsView.ShowHorzLines == false) grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
        }

        internal override void WireView(DataGridView grid)
        {
            grid.CellValidating += (s, e) =>
            {
                if (grid.IsCurrentCellInEditMode && !ValidateEditorValue(e, e.FormattedValue)) e.Cancel = true;
            };
            grid.CellPainting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (CustomDrawCell == null) return;
                var column = Columns.FirstOrDefault(c => c.GridColumnView == grid.Columns[e.ColumnIndex]);
                var appearance = new AppearanceObject { ForeColor = e.CellStyle.ForeColor, BackColor = e.CellStyle.BackColor, Font = e.CellStyle.Font ?? grid.Font };
                CustomDrawCell(this, new RowCellCustomDrawEventArgs(appearance, e.RowIndex, column));
                e.CellStyle.ForeColor = appearance.ForeColor;
                e.CellStyle.BackColor = appearance.BackColor;
                if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
            };
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        public void AddRange(BandedGridColumn[] columns) { base.AddRange(columns); }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>A caption over a group of columns; the grid underneath shows its columns without the band row.</summary>
    public class GridBand : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public int MinWidth { get; set; }
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
        public GridBandCollection Children { get; } = new GridBandCollection();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public object Tag { get; set; }
    }

    public class GridBandCollection : List<GridBand>
    {
        public void AddRange(GridBand[] bands) { base.AddRange(bands); }
    }

    public class BandedGridColumn : GridColumn
    {
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }

        public GridBandCollection Bands { get; } = new GridBandCollection();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
    }

    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
}
