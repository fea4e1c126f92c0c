using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanriDor.Classes;
using LanriDor.Components;

namespace LanriDor.Forms
{
	/// <summary>
	/// Dialog around a RoomControl: the rooms are edited in its table, and OK closes the dialog only
	/// when the table holds no errors. The caller reads the edits from RoomsTable by row state.
	/// </summary>
	internal sealed class EditRoomsForm : Form
	{
		private RoomControl roomControl;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;
		private Panel buttonsPanel;

		public EditRoomsForm(IEnumerable<RoomInfo> rooms)
		{
			InitializeComponent(rooms);
			btnOk.Text = TSApplication.Instance.translator.getString(3);
			btnCancel.Text = TSApplication.Instance.translator.getString(4);
			Text = TSApplication.Instance.translator.getString(414);
		}

		public DataTable RoomsTable
		{
			get { return roomControl.RoomTable; }
		}

		private void OnButtonOkClick(object sender, EventArgs e)
		{
			// A cell still in its editor is committed first, so its value is validated too.
			Validate();
			if (roomControl.IsValid)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent(IEnumerable<RoomInfo> rooms)
		{
			this.roomControl = new RoomControl(rooms);
			this.buttonsPanel = new Panel();
			this.btnOk = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// roomControl
			//
			this.roomControl.Dock = DockStyle.Fill;
			this.roomControl.Name = "roomControl";
			//
			// buttonsPanel
			//
			this.buttonsPanel.Controls.Add(this.btnOk);
			this.buttonsPanel.Controls.Add(this.btnCancel);
			this.buttonsPanel.Dock = DockStyle.Bottom;
			this.buttonsPanel.Height = 40;
			this.buttonsPanel.Name = "buttonsPanel";
			//
			// btnOk
			//
			this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOk.Location = new Point(528, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Click += new EventHandler(this.OnButtonOkClick);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(609, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			//
			// EditRoomsForm
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(692, 400);
			this.Controls.Add(this.roomControl);
			this.Controls.Add(this.buttonsPanel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "EditRoomsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
