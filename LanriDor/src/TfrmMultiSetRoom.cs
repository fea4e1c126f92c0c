/*
 * A dialog that assigns one room to every indoor unit in the list it is given. The room list comes
 * from the system behind the view model and fills a drop-down that starts on the first room. Edit
 * Rooms opens the system properties dialog and reloads the rooms when that dialog returns OK. OK
 * writes the chosen room into each unit and returns OK; with no room selected it returns Cancel,
 * and the units are left unchanged.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using LanriDor.Components;
using Vrf.Presentation.ViewModels;

namespace LanriDor
{
    public class TfrmMultiSetRoom : Form
    {
        /// <summary>
        /// The caller's list, updated in place when OK is clicked.
        /// </summary>
        private ArrayList _IndoorUnits;
        private TSystem _system;
        private SystemViewModelBase _systemViewModel;
        private TSApplication _talvatoApp;
        private IContainer components;
        private LabelControl labelControl1;
        private ComboBoxEdit cboRooms;
        private SimpleButton btnEditRooms;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;

        public TfrmMultiSetRoom(ArrayList IndoorUnits, SystemViewModelBase systemViewModel, TSApplication talvatoApp)
        {
            _IndoorUnits = IndoorUnits;
            _systemViewModel = systemViewModel;
            _system = systemViewModel.Model.LegacyModel;
            _talvatoApp = talvatoApp;
            // The controls must exist before LoadRooms and LoadTranslation fill them.
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;
            LoadRooms();
            LoadTranslation();
        }

        private void LoadTranslation()
        {
            Text = _talvatoApp.translator.getString(748);
            labelControl1.SetTextWithAutoEllipsis(_talvatoApp.translator.getString(749));
            btnEditRooms.SetTextWithAutoEllipsis(_talvatoApp.translator.getString(750));
            btnOk.SetTextWithAutoEllipsis(_talvatoApp.translator.getString(3));
            btnCancel.SetTextWithAutoEllipsis(_talvatoApp.translator.getString(4));
        }

        public void LoadRooms()
        {
            // Clearing first lets this run again after the rooms have been edited; each reload
            // puts the selection back on the first room.
            cboRooms.Properties.Items.Clear();
            for (int index = 0; index < _system.Rooms.Count; ++index)
            {
                TRoom room = (TRoom)_system.Rooms[index];
                cboRooms.Properties.Items.Add(room);
            }
            // With no rooms there is nothing to select, so SelectedItem stays null and OK will
            // return Cancel.
            if (_system.Rooms.Count == 0)
                return;
            cboRooms.SelectedIndex=(0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cboRooms.SelectedItem != null)
            {
                for (int index = 0; index < _IndoorUnits.Count; ++index)
                {
                    var indoor = (TIndoor)_IndoorUnits[index];
                    // The same TRoom from the drop-down is given to every unit, and each unit is
                    // then stored back at its index.
                    indoor.roomInfo = (TRoom)cboRooms.SelectedItem;
                    _IndoorUnits[index] = indoor;
                }
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        private void btnEditRooms_Click(object sender, EventArgs e)
        {
            using (var frm = new TfrmSystemProperties(this._systemViewModel))
            {
                // Rooms are reloaded only when the properties dialog returns OK, so that any rooms
                // added or removed there appear in the list.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadRooms();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            cboRooms = new ComboBoxEdit();
            btnEditRooms = new SimpleButton();
            btnCancel = new SimpleButton();
            btnOk = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)cboRooms.Properties).BeginInit();
            SuspendLayout();
            labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl1.Location = new System.Drawing.Point(13, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(355, 13);
            labelControl1.TabIndex = 4;
            labelControl1.Text = "XSelect room to set for selected Indoor units";
            cboRooms.Location = new System.Drawing.Point(13, 33);
            cboRooms.Name = "cboRooms";
            cboRooms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cboRooms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboRooms.Size = new System.Drawing.Size(242, 20);
            cboRooms.TabIndex = 0;
            btnEditRooms.Location = new System.Drawing.Point(262, 30);
            btnEditRooms.Name = "btnEditRooms";
            btnEditRooms.Size = new System.Drawing.Size(106, 23);
            btnEditRooms.TabIndex = 1;
            btnEditRooms.Text = "XEdit Rooms";
            btnEditRooms.Click += new EventHandler(btnEditRooms_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(262, 72);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(106, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "XCancel";
            btnOk.Location = new System.Drawing.Point(156, 72);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(99, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "XOk";
            btnOk.Click += new EventHandler(btnOk_Click);
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(372, 107);
            Controls.Add((Control)btnOk);
            Controls.Add((Control)btnCancel);
            Controls.Add((Control)btnEditRooms);
            Controls.Add((Control)cboRooms);
            Controls.Add((Control)labelControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TfrmMultiSetRoom";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "XMulti Room";
            ((System.ComponentModel.ISupportInitialize)cboRooms.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
