/*
 * A dialog where the user picks which kinds of system elements to clear, exposing the choice
 * through Options once OK is clicked. The constructor creates the controls and sets their
 * captions. It then checks and shows only the boxes that apply to the system type and hands a
 * "clear all" box and a type-specific list of child boxes to a SelectAllCheckBoxPresenter. When
 * the form is shown, it moves the buttons under the auto-sized group box and ties the OK button's
 * Enabled state to the "clear all" box. On OK, each box's state is copied into the options field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Properties;
using Vrf.Core;
using Vrf.Presentation;

namespace LanriDor.Forms
{
    public class ClearSystemForm : Form
    {
        /// <summary>
        /// Filled only by btnOk_Click, so Options reflects the boxes as they stood when OK was
        /// clicked.
        /// </summary>
        private ClearSystemOptions _clearSystemOptions;
        private readonly SystemViewModelBase _systemViewModel;
        /// <summary>
        /// Links chkClearAll with the child boxes from GetChildCheckBoxes; it is disposed in
        /// OnClosed.
        /// </summary>
        private readonly SelectAllCheckBoxPresenter _selectAllCheckBoxPresenter;

        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private CheckBox chkClearAll;
        private GroupBox gbCustomOptions;
        private CheckBox chkRooms;
        private CheckBox chkFloors;
        private CheckBox chkGroups;
        private CheckBox chkInterfaceAdaptors;
        private CheckBox chkWires;
        private CheckBox chkPipes;
        private CheckBox chkSolenoids;
        private CheckBox chkIndoorUnits;
        private CheckBox chkOutdoorUnits;
        private CheckBox chkUnitControllers;
        private CheckBox chkBallValves;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox chkSplitUnits;
        private CheckBox chkTexts;
        private CheckBox chkExtensionBallValves;

        public ClearSystemForm(SystemViewModelBase systemViewModel)
        {
            _systemViewModel = systemViewModel;

            InitializeComponent();

            Icon = Resources.AplIcon;

            // Must run after InitializeComponent, which creates the boxes, and before the
            // presenter is built, so the presenter sees the initial check states.
            InitializeControls();

            var checkBoxes = GetChildCheckBoxes();
            _selectAllCheckBoxPresenter = new SelectAllCheckBoxPresenter(chkClearAll, checkBoxes);
        }

        public ClearSystemOptions Options
        {
            get { return _clearSystemOptions; }
        }

        /// <summary>
        /// The group box auto-sizes around only the visible boxes, so its height is known only once
        /// the form is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The OK button's design-time Y is kept so the form height can shrink or grow by
            // exactly the distance the buttons move. For example, with Y 319, a group box bottom
            // of 300 and margins of 3 and 3, the buttons move to 306 and the height drops by 13.
            var deltaY = btnOk.Location.Y;
            btnOk.Location = new System.Drawing.Point(btnOk.Location.X, gbCustomOptions.Bottom + gbCustomOptions.Margin.Bottom + btnOk.Margin.Top);
            btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, gbCustomOptions.Bottom + gbCustomOptions.Margin.Bottom + btnCancel.Margin.Top);
            Size = new System.Drawing.Size(Width, Height - deltaY + btnOk.Location.Y);

            // OK stays enabled only while chkClearAll is checked.
            btnOk.DataBindings.Add("Enabled", chkClearAll, "Checked");
        }

        protected override void OnClosed(EventArgs e)
        {
            if (!_selectAllCheckBoxPresenter.IsDisposed)
            {
                _selectAllCheckBoxPresenter.Dispose();
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Conditions are tested in order, so a split system wins over the Fsm and three-pipe
        /// cases. Each list matches the boxes made visible in InitializeControls, except that the
        /// three-pipe and default lists hold the same boxes in a different order.
        /// </summary>
        private CheckBox[] GetChildCheckBoxes()
        {
            if (_systemViewModel.SplitSystem)
            {
                // chkSplitUnits takes the place of the separate outdoor, indoor and pipe boxes
                // here.
                return new CheckBox[] { chkSplitUnits, chkWires, chkInterfaceAdaptors, chkRooms, chkFloors, chkGroups, chkBallValves, chkUnitControllers, chkTexts };
            }
            if (_systemViewModel.Model.IsFsm())
            {
                return new CheckBox[] { chkOutdoorUnits, chkIndoorUnits, chkPipes, chkWires, chkRooms, chkFloors, chkGroups, chkUnitControllers, chkTexts };
            }
            if (_systemViewModel.ThreePipe)
            {
                return new CheckBox[] { chkOutdoorUnits, chkIndoorUnits, chkPipes, chkWires, chkInterfaceAdaptors, chkSolenoids, chkRooms, chkFloors, chkGroups, chkBallValves, chkExtensionBallValves, chkUnitControllers, chkTexts };
            }
            return new CheckBox[] { chkOutdoorUnits, chkIndoorUnits, chkSolenoids, chkPipes, chkWires, chkInterfaceAdaptors, chkRooms, chkFloors, chkGroups, chkBallValves, chkExtensionBallValves, chkUnitControllers, chkTexts };
        }

        private void InitializeControls()
        {
            // Captions come from the translator by numeric id and replace the "@" design-time
            // placeholders.
            Text = TSApplication.Instance.translator.getString(89);
            chkClearAll.Text = TSApplication.Instance.translator.getString(1509);
            chkOutdoorUnits.Text = TSApplication.Instance.translator.getString(1510);
            chkIndoorUnits.Text = TSApplication.Instance.translator.getString(23);
            chkSolenoids.Text = TSApplication.Instance.translator.getString(1513);
            chkPipes.Text = TSApplication.Instance.translator.getString(100);
            chkWires.Text = TSApplication.Instance.translator.getString(1511);
            chkInterfaceAdaptors.Text = TSApplication.Instance.translator.getString(1514);
            chkRooms.Text = TSApplication.Instance.translator.getString(194);
            chkFloors.Text = TSApplication.Instance.translator.getString(193);
            chkGroups.Text = TSApplication.Instance.translator.getString(1512);
            chkBallValves.Text = TSApplication.Instance.translator.getString(1516);
            chkExtensionBallValves.Text = TSApplication.Instance.translator.getString(1760);
            chkUnitControllers.Text = TSApplication.Instance.translator.getString(1515);
            btnOk.Text = TSApplication.Instance.translator.getString(3);
            btnCancel.Text = TSApplication.Instance.translator.getString(4);
            chkTexts.Text = TSApplication.Instance.translator.getString(1629);
            // The combined box's caption lists the three element kinds it stands for.
            chkSplitUnits.Text = String.Concat(chkOutdoorUnits.Text,", ", chkIndoorUnits.Text,", ", chkPipes.Text);
                    
            // Each box's Checked and Visible states are set to the same condition, so a box that
            // does not apply is both hidden and unchecked and never reported as selected. For
            // example, in a split system only chkSplitUnits is shown and checked, while the
            // outdoor, indoor and pipe boxes are off.
            var isSplitSystem = _systemViewModel.SplitSystem;
            var isFsMulti = _systemViewModel.FsMulti;
            var isThreePipe = _systemViewModel.ThreePipe;

            chkOutdoorUnits.Checked = !isSplitSystem;
            chkIndoorUnits.Checked = !isSplitSystem;
            chkPipes.Checked = !isSplitSystem;
            chkOutdoorUnits.Visible = !isSplitSystem;
            chkIndoorUnits.Visible = !isSplitSystem;
            chkPipes.Visible = !isSplitSystem;
            chkSplitUnits.Visible = isSplitSystem;
            chkSplitUnits.Checked = isSplitSystem;
            chkBallValves.Checked = !isFsMulti;
            chkBallValves.Visible = !isFsMulti;
            chkExtensionBallValves.Checked = !isSplitSystem && !isFsMulti;
            chkExtensionBallValves.Visible = !isSplitSystem && !isFsMulti;
            chkSolenoids.Checked = !isSplitSystem && !isFsMulti && isThreePipe;
            chkSolenoids.Visible = !isSplitSystem && !isFsMulti && isThreePipe;            
            chkInterfaceAdaptors.Checked = !isFsMulti;
            chkInterfaceAdaptors.Visible = !isFsMulti;  
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // In a split system the one chkSplitUnits box covers outdoor units, indoor units and
            // pipes, so each of these is set if either its own box or that box is checked.
            _clearSystemOptions.OutdoorUnits = chkOutdoorUnits.Checked || chkSplitUnits.Checked;
            _clearSystemOptions.IndoorUnits = chkIndoorUnits.Checked || chkSplitUnits.Checked;
            _clearSystemOptions.Pipes = chkPipes.Checked || chkSplitUnits.Checked;
            _clearSystemOptions.Solenoids = chkSolenoids.Checked;
            _clearSystemOptions.Wires = chkWires.Checked;
            _clearSystemOptions.InterfaceAdaptors = chkInterfaceAdaptors.Checked;
            _clearSystemOptions.Rooms = chkRooms.Checked;
            _clearSystemOptions.Floors = chkFloors.Checked;
            _clearSystemOptions.Groups = chkGroups.Checked;
            _clearSystemOptions.BallValves = chkBallValves.Checked;
            _clearSystemOptions.ExtensionBallValves = chkExtensionBallValves.Checked;
            _clearSystemOptions.UnitControllers = chkUnitControllers.Checked;
            // Marks that the selection came from the split-system layout.
            _clearSystemOptions.SplitSystemType = chkSplitUnits.Checked;
            _clearSystemOptions.Texts = chkTexts.Checked;
        }

        /// <summary>
        /// Releases the designer container along with the form.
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
        /// Builds the layout with every box checked. InitializeControls later changes captions,
        /// check states and visibility, and OnShown moves the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            btnCancel = new Button();
            chkClearAll = new CheckBox();
            gbCustomOptions = new GroupBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            chkSplitUnits = new CheckBox();
            chkOutdoorUnits = new CheckBox();
            chkIndoorUnits = new CheckBox();
            chkPipes = new CheckBox();
            chkWires = new CheckBox();
            chkFloors = new CheckBox();
            chkRooms = new CheckBox();
            chkGroups = new CheckBox();
            chkSolenoids = new CheckBox();
            chkBallValves = new CheckBox();
            chkInterfaceAdaptors = new CheckBox();
            chkUnitControllers = new CheckBox();
            chkTexts = new CheckBox();
            chkExtensionBallValves = new CheckBox();
            gbCustomOptions.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(220, 319);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(307, 319);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkClearAll
            // 
            chkClearAll.AutoEllipsis = true;
            chkClearAll.Checked = true;
            chkClearAll.CheckState = CheckState.Checked;
            chkClearAll.Location = new System.Drawing.Point(27, 12);
            chkClearAll.Name = "chkClearAll";
            chkClearAll.Size = new System.Drawing.Size(352, 17);
            chkClearAll.TabIndex = 12;
            chkClearAll.Text = "@Clear all";
            chkClearAll.UseVisualStyleBackColor = true;
            // 
            // gbCustomOptions
            // 
            gbCustomOptions.AutoSize = true;
            gbCustomOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbCustomOptions.Controls.Add(flowLayoutPanel1);
            gbCustomOptions.Location = new System.Drawing.Point(12, 35);
            gbCustomOptions.Name = "gbCustomOptions";
            gbCustomOptions.Size = new System.Drawing.Size(373, 341);
            gbCustomOptions.TabIndex = 14;
            gbCustomOptions.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(chkSplitUnits);
            flowLayoutPanel1.Controls.Add(chkOutdoorUnits);
            flowLayoutPanel1.Controls.Add(chkIndoorUnits);
            flowLayoutPanel1.Controls.Add(chkPipes);
            flowLayoutPanel1.Controls.Add(chkWires);
            flowLayoutPanel1.Controls.Add(chkFloors);
            flowLayoutPanel1.Controls.Add(chkRooms);
            flowLayoutPanel1.Controls.Add(chkGroups);
            flowLayoutPanel1.Controls.Add(chkSolenoids);
            flowLayoutPanel1.Controls.Add(chkBallValves);
            flowLayoutPanel1.Controls.Add(chkExtensionBallValves);
            flowLayoutPanel1.Controls.Add(chkInterfaceAdaptors);
            flowLayoutPanel1.Controls.Add(chkUnitControllers);
            flowLayoutPanel1.Controls.Add(chkTexts);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(9, 0, 0, 0);
            flowLayoutPanel1.Size = new System.Drawing.Size(367, 322);
            flowLayoutPanel1.TabIndex = 34;
            // 
            // chkSplitUnits
            // 
            chkSplitUnits.AutoEllipsis = true;
            chkSplitUnits.Location = new System.Drawing.Point(12, 3);
            chkSplitUnits.Name = "chkSplitUnits";
            chkSplitUnits.Size = new System.Drawing.Size(352, 17);
            chkSplitUnits.TabIndex = 34;
            chkSplitUnits.Text = "@Split units";
            chkSplitUnits.UseVisualStyleBackColor = true;
            // 
            // chkOutdoorUnits
            // 
            chkOutdoorUnits.AutoEllipsis = true;
            chkOutdoorUnits.Checked = true;
            chkOutdoorUnits.CheckState = CheckState.Checked;
            chkOutdoorUnits.Location = new System.Drawing.Point(12, 26);
            chkOutdoorUnits.Name = "chkOutdoorUnits";
            chkOutdoorUnits.Size = new System.Drawing.Size(352, 17);
            chkOutdoorUnits.TabIndex = 22;
            chkOutdoorUnits.Text = "@Outdoor units";
            chkOutdoorUnits.UseVisualStyleBackColor = true;
            // 
            // chkIndoorUnits
            // 
            chkIndoorUnits.AutoEllipsis = true;
            chkIndoorUnits.Checked = true;
            chkIndoorUnits.CheckState = CheckState.Checked;
            chkIndoorUnits.Location = new System.Drawing.Point(12, 49);
            chkIndoorUnits.Name = "chkIndoorUnits";
            chkIndoorUnits.Size = new System.Drawing.Size(352, 17);
            chkIndoorUnits.TabIndex = 23;
            chkIndoorUnits.Text = "@Indoor units";
            chkIndoorUnits.UseVisualStyleBackColor = true;
            // 
            // chkPipes
            // 
            chkPipes.AutoEllipsis = true;
            chkPipes.Checked = true;
            chkPipes.CheckState = CheckState.Checked;
            chkPipes.Location = new System.Drawing.Point(12, 72);
            chkPipes.Name = "chkPipes";
            chkPipes.Size = new System.Drawing.Size(352, 17);
            chkPipes.TabIndex = 26;
            chkPipes.Text = "@Piping";
            chkPipes.UseVisualStyleBackColor = true;
            // 
            // chkWires
            // 
            chkWires.AutoEllipsis = true;
            chkWires.Checked = true;
            chkWires.CheckState = CheckState.Checked;
            chkWires.Location = new System.Drawing.Point(12, 95);
            chkWires.Name = "chkWires";
            chkWires.Size = new System.Drawing.Size(352, 17);
            chkWires.TabIndex = 27;
            chkWires.Text = "@Wiring";
            chkWires.UseVisualStyleBackColor = true;
            // 
            // chkFloors
            // 
            chkFloors.AutoEllipsis = true;
            chkFloors.Checked = true;
            chkFloors.CheckState = CheckState.Checked;
            chkFloors.Location = new System.Drawing.Point(12, 118);
            chkFloors.Name = "chkFloors";
            chkFloors.Size = new System.Drawing.Size(352, 17);
            chkFloors.TabIndex = 30;
            chkFloors.Text = "@Floors";
            chkFloors.UseVisualStyleBackColor = true;
            // 
            // chkRooms
            // 
            chkRooms.AutoEllipsis = true;
            chkRooms.Checked = true;
            chkRooms.CheckState = CheckState.Checked;
            chkRooms.Location = new System.Drawing.Point(12, 141);
            chkRooms.Name = "chkRooms";
            chkRooms.Size = new System.Drawing.Size(352, 17);
            chkRooms.TabIndex = 31;
            chkRooms.Text = "@Rooms";
            chkRooms.UseVisualStyleBackColor = true;
            // 
            // chkGroups
            // 
            chkGroups.AutoEllipsis = true;
            chkGroups.Checked = true;
            chkGroups.CheckState = CheckState.Checked;
            chkGroups.Location = new System.Drawing.Point(12, 164);
            chkGroups.Name = "chkGroups";
            chkGroups.Size = new System.Drawing.Size(352, 17);
            chkGroups.TabIndex = 29;
            chkGroups.Text = "@Groups";
            chkGroups.UseVisualStyleBackColor = true;
            // 
            // chkSolenoids
            // 
            chkSolenoids.AutoEllipsis = true;
            chkSolenoids.Checked = true;
            chkSolenoids.CheckState = CheckState.Checked;
            chkSolenoids.Location = new System.Drawing.Point(12, 187);
            chkSolenoids.Name = "chkSolenoids";
            chkSolenoids.Size = new System.Drawing.Size(352, 17);
            chkSolenoids.TabIndex = 25;
            chkSolenoids.Text = "@Solenoids";
            chkSolenoids.UseVisualStyleBackColor = true;
            // 
            // chkBallValves
            // 
            chkBallValves.AutoEllipsis = true;
            chkBallValves.Checked = true;
            chkBallValves.CheckState = CheckState.Checked;
            chkBallValves.Location = new System.Drawing.Point(12, 210);
            chkBallValves.Name = "chkBallValves";
            chkBallValves.Size = new System.Drawing.Size(352, 17);
            chkBallValves.TabIndex = 33;
            chkBallValves.Text = "@Ball Valves";
            chkBallValves.UseVisualStyleBackColor = true;
            // 
            // chkInterfaceAdaptors
            // 
            chkInterfaceAdaptors.AutoEllipsis = true;
            chkInterfaceAdaptors.Checked = true;
            chkInterfaceAdaptors.CheckState = CheckState.Checked;
            chkInterfaceAdaptors.Location = new System.Drawing.Point(12, 256);
            chkInterfaceAdaptors.Name = "chkInterfaceAdaptors";
            chkInterfaceAdaptors.Size = new System.Drawing.Size(352, 17);
            chkInterfaceAdaptors.TabIndex = 28;
            chkInterfaceAdaptors.Text = "@Local adaptors for on/off controllers";
            chkInterfaceAdaptors.UseVisualStyleBackColor = true;
            // 
            // chkUnitControllers
            // 
            chkUnitControllers.AutoEllipsis = true;
            chkUnitControllers.Checked = true;
            chkUnitControllers.CheckState = CheckState.Checked;
            chkUnitControllers.Location = new System.Drawing.Point(12, 279);
            chkUnitControllers.Name = "chkUnitControllers";
            chkUnitControllers.Size = new System.Drawing.Size(352, 17);
            chkUnitControllers.TabIndex = 32;
            chkUnitControllers.Text = "@Unit controllers";
            chkUnitControllers.UseVisualStyleBackColor = true;
            // 
            // chkTexts
            // 
            chkTexts.AutoEllipsis = true;
            chkTexts.Checked = true;
            chkTexts.CheckState = CheckState.Checked;
            chkTexts.Location = new System.Drawing.Point(12, 302);
            chkTexts.Name = "chkTexts";
            chkTexts.Size = new System.Drawing.Size(352, 17);
            chkTexts.TabIndex = 35;
            chkTexts.Text = "@Texts";
            chkTexts.UseVisualStyleBackColor = true;
            // 
            // chkExtensionBallValves
            // 
            chkExtensionBallValves.AutoEllipsis = true;
            chkExtensionBallValves.Checked = true;
            chkExtensionBallValves.CheckState = CheckState.Checked;
            chkExtensionBallValves.Location = new System.Drawing.Point(12, 233);
            chkExtensionBallValves.Name = "chkExtensionBallValves";
            chkExtensionBallValves.Size = new System.Drawing.Size(352, 17);
            chkExtensionBallValves.TabIndex = 36;
            chkExtensionBallValves.Text = "@ExtensionBallValves";
            chkExtensionBallValves.UseVisualStyleBackColor = true;
            // 
            // ClearSystemForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(394, 352);
            Controls.Add(gbCustomOptions);
            Controls.Add(chkClearAll);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ClearSystemForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "@Clear system";
            gbCustomOptions.ResumeLayout(false);
            gbCustomOptions.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
