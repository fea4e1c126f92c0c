/*
 * Keeps the wizard's floors table, edited in a bound grid, paired with the FloorsStep's list of
 * FloorViewModel objects and their background plans. Two dictionaries keyed by DataRow carry each
 * row's floor and plan: the constructor fills them by pairing rows and floors by index, the add
 * and remove handlers edit them as rows and images change, and AcceptChanges rebuilds the step's
 * Floors and Backgrounds from the rows still present. UpdateBackgroundButtons refreshes the image
 * controls after each change of row, drawing type or plan. IsPageValidForward only checks the
 * names and changes no data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes.structs;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    /// <summary>
    /// Wizard page for the floors of a multiple-floor building: their names and elevations, whether
    /// all floors share one drawing or each floor gets its own, and with one drawing per floor the
    /// background plan of each floor.
    /// The grid edits the wizard's floors table directly, as the indoor pages do; the floors
    /// themselves reach the step in AcceptChanges, in the table's row order.
    /// </summary>
    public class FloorsStepControl : Vrf.Presentation.Wizard.WizardStepControlBase
    {
        /// <summary>
        /// One FloorViewModel per row, so a floor kept across visits to the page keeps its
        /// identity; rows added here get theirs only in AcceptChanges.
        /// </summary>
        private readonly Dictionary<DataRow, FloorViewModel> _floorsByRow = new Dictionary<DataRow, FloorViewModel>();
        /// <summary>
        /// Only rows with a chosen plan have an entry; a missing key means no background.
        /// </summary>
        private readonly Dictionary<DataRow, BackgroundInfo> _backgroundsByRow = new Dictionary<DataRow, BackgroundInfo>();

        public FloorsStepControl(FloorsStep wizardStep) : base(wizardStep)
        {
            InitializeComponent();
            // The columns come from the designer, bound by DataPropertyName to FloorName and
            // Elevation, so no other table columns appear.
            floorsGridView.AutoGenerateColumns = false;
            floorsGridView.DataSource = WizardStep.Wizard.FloorsTable;
            // The step's floors follow the table's rows one to one, so each row gets back the floor
            // (and the background) it had.
            var rows = WizardStep.Wizard.FloorsTable.Rows.Cast<DataRow>().ToList();
            // On a first visit there are no floors yet and each row gets a new floor later.
            // Example: three rows and two floors pair rows 0 and 1; row 2 gets a fresh floor in
            // AcceptChanges.
            if (WizardStep.Floors != null)
            {
                for (int i = 0; i < rows.Count && i < WizardStep.Floors.Count; i++)
                {
                    _floorsByRow.Add(rows[i], WizardStep.Floors[i]);
                    BackgroundInfo backgroundInfo;
                    // Backgrounds are keyed by the floor object, so the lookup needs the very
                    // instance the step holds.
                    if (WizardStep.Backgrounds != null && WizardStep.Backgrounds.TryGetValue(WizardStep.Floors[i], out backgroundInfo))
                        _backgroundsByRow.Add(rows[i], backgroundInfo);
                }
            }
            // Every DrawingType value is offered; setting SelectedItem raises SelectedIndexChanged
            // when the index changes, which runs UpdateBackgroundButtons.
            foreach (DrawingType drawingType in Enum.GetValues(typeof(DrawingType)))
            {
                drawingTypeComboBox.Items.Add(drawingType);
            }
            drawingTypeComboBox.SelectedItem = WizardStep.DrawingType;
            // Only mounting systems have drawings of their own per floor.
            drawingTypeComboBox.Visible = backgroundGroupBox.Visible = WizardStep.Wizard.IsMountingSystemType;
        }

        public override bool IsPageValidForward()
        {
            // Every floor needs a name of its own; the later pages find floors by name.
            bool isValid = floorsGridView.Rows.Count > 0;
            // An empty grid has already failed. Names are trimmed before comparing, so "A" and "
            // A" count as the same name; the comparison is case-sensitive.
            var names = new List<string>();
            foreach (DataGridViewRow row in floorsGridView.Rows)
            {
                string name = Convert.ToString(row.Cells[0].Value).Trim();
                // Each row's error text is also reset, so a corrected name clears its old marker.
                // Example: names A, B, A mark only the third row.
                row.Cells[0].ErrorText = (name.Length == 0 || names.Contains(name))
                    ? TSApplication.Instance.translator.getString(1423) : string.Empty;
                // Every row is checked rather than stopping at the first error, so all bad cells
                // get marked.
                isValid &= row.Cells[0].ErrorText.Length == 0;
                names.Add(name);
            }
            if (!isValid)
            {
                // One message for the page, however many cells are wrong; the cells' error texts
                // show which ones.
                MessageBox.Show(TSApplication.Instance.translator.getString(806),
                                TSApplication.Instance.translator.getString(5), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            return isValid;
        }

        public override void AcceptChanges()
        {
            // Commits a cell still being edited so its value reaches the row before it is read.
            floorsGridView.EndEdit();
            // The unboxing cast needs a selected item; the box is a drop-down list, so the user
            // cannot clear it.
            WizardStep.DrawingType = (DrawingType) drawingTypeComboBox.SelectedItem;
            var floors = new List<FloorViewModel>();
            var backgrounds = new Dictionary<FloorViewModel, BackgroundInfo>();
            foreach (DataRow row in WizardStep.Wizard.FloorsTable.Rows)
            {
                // A deleted row can stay in the collection until the table accepts changes, and
                // reading its fields would throw.
                if (row.RowState == DataRowState.Deleted) continue;
                FloorViewModel floor;
                // Rows added on this page have no floor yet; the new one is recorded so a later
                // AcceptChanges reuses it.
                if (!_floorsByRow.TryGetValue(row, out floor))
                {
                    floor = new FloorViewModel();
                    _floorsByRow.Add(row, floor);
                }
                // The later pages match floors to the table by this very text.
                floor.Name = Convert.ToString(row["FloorName"]);
                // An empty elevation counts as 0; the direct cast expects the column to hold float
                // values.
                floor.Elevation = Convert.IsDBNull(row["Elevation"]) ? 0 : (float) row["Elevation"];
                // The list follows the table's row order, which is the pairing the constructor
                // relies on next time.
                floors.Add(floor);
                BackgroundInfo backgroundInfo;
                if (_backgroundsByRow.TryGetValue(row, out backgroundInfo))
                    backgrounds.Add(floor, backgroundInfo);
            }
            // Both are replaced whole, so floors and plans of removed rows drop out of the step.
            WizardStep.Floors = floors;
            WizardStep.Backgrounds = backgrounds;
        }

        /// <summary>
        /// The constructor takes a FloorsStep, so this cast holds.
        /// </summary>
        protected new FloorsStep WizardStep
        {
            get { return (FloorsStep) base.WizardStep; }
        }

        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);
            floorsGroupBox.Text = TSApplication.Instance.translateString(193);// "Floors";
            colFloorName.HeaderText = TSApplication.Instance.translateString(384);// "Floor Name";
            colElevation.HeaderText = TSApplication.Instance.translateString(385) + " (m)";// "Elevation";
            addFloorButton.Text = TSApplication.Instance.translateString(383);// "Add Floor";
            removeFloorButton.Text = TSApplication.Instance.translateString(1402);// "Remove Floor";
            backgroundGroupBox.Text = TSApplication.Instance.translateString(900);
            addImageButton.Text = TSApplication.Instance.translateString(138);
            removeImageButton.Text = TSApplication.Instance.translateString(902);
            // Sets the image controls for the row that is current when the page first shows.
            UpdateBackgroundButtons();
        }

        private DataRow CurrentFloorRow
        {
            get
            {
                // CurrentRow is null with an empty grid; its bound item is a DataRowView over the
                // floors table.
                var rowView = floorsGridView.CurrentRow == null ? null : floorsGridView.CurrentRow.DataBoundItem as DataRowView;
                return rowView == null ? null : rowView.Row;
            }
        }

        /// <summary>
        /// Backgrounds are set per floor only with one drawing per floor; with one drawing for all
        /// floors the plan is picked on the import page.
        /// </summary>
        private void UpdateBackgroundButtons()
        {
            DataRow row = CurrentFloorRow;
            // Equals on the enum value also copes with a null SelectedItem, which gives false.
            bool perFloor = row != null && DrawingType.MultipleDrawings.Equals(drawingTypeComboBox.SelectedItem);
            addImageButton.Enabled = perFloor;
            removeImageButton.Enabled = perFloor && _backgroundsByRow.ContainsKey(row);
            BackgroundInfo backgroundInfo;
            // The path box is cleared for rows without a plan and for plans holding no file
            // reference.
            imagePathTextBox.Text = row != null && _backgroundsByRow.TryGetValue(row, out backgroundInfo) && backgroundInfo.BackgroundRef != null
                ? backgroundInfo.BackgroundRef.PathToRealFile : string.Empty;
        }

        private void AddFloorButtonOnClick(object sender, EventArgs args)
        {
            DataTable floorsTable = WizardStep.Wizard.FloorsTable;
            DataRow row = floorsTable.NewRow();
            // Example: with two rows shown, the new row is named with text 1401 followed by " 3";
            // IsPageValidForward reports it if that name is already taken.
            row["FloorName"] = TSApplication.Instance.translator.getString(1401) + " " + (floorsGridView.Rows.Count + 1);
            // Elevation starts at 0, so a new row is not empty there.
            row["Elevation"] = 0;
            // Adding to the bound table makes the grid show the row at once.
            floorsTable.Rows.Add(row);
            UpdateBackgroundButtons();
        }

        private void RemoveFloorButtonOnClick(object sender, EventArgs args)
        {
            DataRow row = CurrentFloorRow;
            if (row == null) return;
            // Both maps drop the row so neither a floor nor a plan outlives it.
            _backgroundsByRow.Remove(row);
            _floorsByRow.Remove(row);
            // A row added on this page leaves the table outright; an older one stays marked
            // Deleted, which AcceptChanges skips.
            row.Delete();
            UpdateBackgroundButtons();
        }

        private void AddImageButtonOnClick(object sender, EventArgs args)
        {
            DataRow row = CurrentFloorRow;
            if (row == null) return;
            BackgroundInfo backgroundInfo;
            // As on the import page, a floor with no plan yet starts from the first part of a fresh
            // system.
            if (!_backgroundsByRow.TryGetValue(row, out backgroundInfo))
                backgroundInfo = new BackgroundInfo(new Vrf.Presentation.ViewModels.Mounting.SystemViewModel(true).SystemParts[0], null);
            // The form gets only the background, with null for its other arguments.
            using (var loadBackgroundForm = new LoadBackgroundForm(backgroundInfo, null, null, null, null))
            {
                // A form already disposed is not shown, and the row keeps the plan it had.
                if (!loadBackgroundForm.IsDisposed && loadBackgroundForm.ShowDialog(this) == DialogResult.OK)
                {
                    // A plan with no file reference counts as none, so the row's entry is dropped
                    // rather than stored.
                    if (loadBackgroundForm.BackgroundInfo.BackgroundRef != null)
                        _backgroundsByRow[row] = loadBackgroundForm.BackgroundInfo;
                    else
                        _backgroundsByRow.Remove(row);
                }
            }
            UpdateBackgroundButtons();
        }

        private void RemoveImageButtonOnClick(object sender, EventArgs args)
        {
            DataRow row = CurrentFloorRow;
            if (row != null) _backgroundsByRow.Remove(row);
            UpdateBackgroundButtons();
        }

        private void OnSelectionChanged(object sender, EventArgs args)
        {
            // Shared by the grid's row change and the drawing type box, since both decide whether
            // the image buttons apply.
            UpdateBackgroundButtons();
        }

        private void FloorsGridViewOnDataError(object sender, DataGridViewDataErrorEventArgs args)
        {
            // A value that does not fit the column (an elevation that is not a number) keeps the
            // cell in edit mode instead of throwing.
            args.ThrowException = false;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent creates no container, so components stays null unless set
                // elsewhere in the class.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.floorsGroupBox = new System.Windows.Forms.GroupBox();
            this.floorsGridView = new System.Windows.Forms.DataGridView();
            this.colFloorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElevation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addFloorButton = new System.Windows.Forms.Button();
            this.removeFloorButton = new System.Windows.Forms.Button();
            this.drawingTypeComboBox = new System.Windows.Forms.ComboBox();
            this.backgroundGroupBox = new System.Windows.Forms.GroupBox();
            this.imagePathTextBox = new System.Windows.Forms.TextBox();
            this.addImageButton = new System.Windows.Forms.Button();
            this.removeImageButton = new System.Windows.Forms.Button();
            this.floorsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.floorsGridView)).BeginInit();
            this.backgroundGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // floorsGroupBox
            // 
            this.floorsGroupBox.Controls.Add(this.floorsGridView);
            this.floorsGroupBox.Controls.Add(this.addFloorButton);
            this.floorsGroupBox.Controls.Add(this.removeFloorButton);
            this.floorsGroupBox.Controls.Add(this.drawingTypeComboBox);
            this.floorsGroupBox.Location = new System.Drawing.Point(11, 3);
            this.floorsGroupBox.Name = "floorsGroupBox";
            this.floorsGroupBox.Size = new System.Drawing.Size(771, 220);
            this.floorsGroupBox.TabIndex = 0;
            this.floorsGroupBox.TabStop = false;
            this.floorsGroupBox.Text = "@Floors";
            // 
            // floorsGridView
            // 
            this.floorsGridView.AllowUserToAddRows = false;
            this.floorsGridView.AllowUserToDeleteRows = false;
            this.floorsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.floorsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFloorName,
            this.colElevation});
            this.floorsGridView.Location = new System.Drawing.Point(16, 46);
            this.floorsGridView.MultiSelect = false;
            this.floorsGridView.Name = "floorsGridView";
            this.floorsGridView.Size = new System.Drawing.Size(620, 165);
            this.floorsGridView.TabIndex = 1;
            this.floorsGridView.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            this.floorsGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.FloorsGridViewOnDataError);
            // 
            // colFloorName
            // 
            this.colFloorName.DataPropertyName = "FloorName";
            this.colFloorName.HeaderText = "@Floor Name";
            this.colFloorName.Name = "colFloorName";
            // 
            // colElevation
            // 
            this.colElevation.DataPropertyName = "Elevation";
            this.colElevation.HeaderText = "@Elevation (m)";
            this.colElevation.Name = "colElevation";
            // 
            // drawingTypeComboBox
            // 
            this.drawingTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drawingTypeComboBox.Location = new System.Drawing.Point(16, 19);
            this.drawingTypeComboBox.Name = "drawingTypeComboBox";
            this.drawingTypeComboBox.Size = new System.Drawing.Size(250, 21);
            this.drawingTypeComboBox.TabIndex = 0;
            this.drawingTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // addFloorButton
            // 
            this.addFloorButton.Location = new System.Drawing.Point(645, 46);
            this.addFloorButton.Name = "addFloorButton";
            this.addFloorButton.Size = new System.Drawing.Size(120, 23);
            this.addFloorButton.TabIndex = 2;
            this.addFloorButton.Text = "@Add Floor";
            this.addFloorButton.UseVisualStyleBackColor = true;
            this.addFloorButton.Click += new System.EventHandler(this.AddFloorButtonOnClick);
            // 
            // removeFloorButton
            // 
            this.removeFloorButton.Location = new System.Drawing.Point(645, 75);
            this.removeFloorButton.Name = "removeFloorButton";
            this.removeFloorButton.Size = new System.Drawing.Size(120, 23);
            this.removeFloorButton.TabIndex = 3;
            this.removeFloorButton.Text = "@Remove Floor";
            this.removeFloorButton.UseVisualStyleBackColor = true;
            this.removeFloorButton.Click += new System.EventHandler(this.RemoveFloorButtonOnClick);
            // 
            // backgroundGroupBox
            // 
            this.backgroundGroupBox.Controls.Add(this.imagePathTextBox);
            this.backgroundGroupBox.Controls.Add(this.addImageButton);
            this.backgroundGroupBox.Controls.Add(this.removeImageButton);
            this.backgroundGroupBox.Location = new System.Drawing.Point(11, 229);
            this.backgroundGroupBox.Name = "backgroundGroupBox";
            this.backgroundGroupBox.Size = new System.Drawing.Size(771, 52);
            this.backgroundGroupBox.TabIndex = 1;
            this.backgroundGroupBox.TabStop = false;
            this.backgroundGroupBox.Text = "@Select Image";
            // 
            // imagePathTextBox
            // 
            this.imagePathTextBox.Location = new System.Drawing.Point(16, 20);
            this.imagePathTextBox.Name = "imagePathTextBox";
            this.imagePathTextBox.ReadOnly = true;
            this.imagePathTextBox.Size = new System.Drawing.Size(494, 20);
            this.imagePathTextBox.TabIndex = 0;
            // 
            // addImageButton
            // 
            this.addImageButton.Location = new System.Drawing.Point(516, 18);
            this.addImageButton.Name = "addImageButton";
            this.addImageButton.Size = new System.Drawing.Size(120, 23);
            this.addImageButton.TabIndex = 1;
            this.addImageButton.Text = "@Add";
            this.addImageButton.UseVisualStyleBackColor = true;
            this.addImageButton.Click += new System.EventHandler(this.AddImageButtonOnClick);
            // 
            // removeImageButton
            // 
            this.removeImageButton.Location = new System.Drawing.Point(645, 18);
            this.removeImageButton.Name = "removeImageButton";
            this.removeImageButton.Size = new System.Drawing.Size(120, 23);
            this.removeImageButton.TabIndex = 2;
            this.removeImageButton.Text = "@Remove";
            this.removeImageButton.UseVisualStyleBackColor = true;
            this.removeImageButton.Click += new System.EventHandler(this.RemoveImageButtonOnClick);
            // 
            // FloorsStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.floorsGroupBox);
            this.Controls.Add(this.backgroundGroupBox);
            this.Name = "FloorsStepControl";
            this.Size = new System.Drawing.Size(792, 290);
            this.floorsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.floorsGridView)).EndInit();
            this.backgroundGroupBox.ResumeLayout(false);
            this.backgroundGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer fields created in InitializeComponent; the constructor shows
        /// drawingTypeComboBox and backgroundGroupBox only for mounting systems.
        /// </summary>
        private System.Windows.Forms.GroupBox floorsGroupBox;
        private System.Windows.Forms.DataGridView floorsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElevation;
        private System.Windows.Forms.Button addFloorButton;
        private System.Windows.Forms.Button removeFloorButton;
        private System.Windows.Forms.ComboBox drawingTypeComboBox;
        private System.Windows.Forms.GroupBox backgroundGroupBox;
        private System.Windows.Forms.TextBox imagePathTextBox;
        private System.Windows.Forms.Button addImageButton;
        private System.Windows.Forms.Button removeImageButton;
    }
}
