/*
 * A modal list of worksheet names: OK, Enter or a double-click on an item closes with OK, Cancel
 * or Escape closes with Cancel, and the caller then reads selSheets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanriDor
{
	/// <summary>
	/// Lets the user pick the worksheet of an Excel workbook to import. The names are listed as
	/// the workbook schema gives them; the first one is selected at start.
	/// </summary>
	public class TfrmSelectSheet : Form
	{
		private ListBox lstSheets;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		public TfrmSelectSheet(IEnumerable<string> sheets, TSApplication talvatoApp)
		{
			InitializeComponent();
			// The cast to object fits the object array AddRange takes; an empty sequence leaves
			// nothing selected, so selSheets is then null.
			lstSheets.Items.AddRange(sheets.Cast<object>().ToArray());
			if (lstSheets.Items.Count > 0)
				lstSheets.SelectedIndex = 0;
			btnOk.Text = talvatoApp.translator.getString(3);
			btnCancel.Text = talvatoApp.translator.getString(4);
		}

		/// <summary>
		/// The chosen sheet name, or null when none is selected.
		/// </summary>
		public string selSheets
		{
			get { return lstSheets.SelectedItem as string; }
		}

		private void lstSheets_DoubleClick(object sender, EventArgs e)
		{
			// Without a selected item the double-click is ignored, so this path never closes with
			// a null sheet.
			if (lstSheets.SelectedItem != null)
				DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lstSheets = new ListBox();
			this.btnOk = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.SuspendLayout();
			//
			// lstSheets
			//
			this.lstSheets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstSheets.IntegralHeight = false;
			this.lstSheets.Location = new Point(12, 12);
			this.lstSheets.Name = "lstSheets";
			this.lstSheets.Size = new Size(260, 180);
			this.lstSheets.TabIndex = 0;
			this.lstSheets.DoubleClick += new EventHandler(this.lstSheets_DoubleClick);
			//
			// btnOk
			//
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(116, 202);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			//
			// btnCancel
			//
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(197, 202);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			//
			// TfrmSelectSheet
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 237);
			this.Controls.Add(this.lstSheets);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TfrmSelectSheet";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Excel";
			this.ResumeLayout(false);
		}
	}
}
