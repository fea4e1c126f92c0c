using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanriDor.Properties;

namespace LanriDor.Forms
{
	/// <summary>
	/// Lists, after a project file is read, the units the catalogue no longer has and that were
	/// left out of the project: one block per system, headed by the system name.
	/// </summary>
	internal sealed class SkippedUnitsForm : Form
	{
		private TextBox tbSkippedUnits;
		private Button btnOk;

		/// <param name="skippedUnits">The translated list of skipped units by system name.</param>
		public SkippedUnitsForm(Dictionary<string, string> skippedUnits)
		{
			InitializeComponent();
			Icon = Resources.AplIcon;
			Text = Application.ProductName;
			btnOk.Text = TSApplication.Instance.translator.getString(3);

			var text = new StringBuilder();
			foreach (var skippedUnitsBySystemName in skippedUnits)
			{
				text.AppendLine(skippedUnitsBySystemName.Key);
				text.AppendLine(skippedUnitsBySystemName.Value);
			}
			tbSkippedUnits.Text = text.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		private void InitializeComponent()
		{
			this.tbSkippedUnits = new TextBox();
			this.btnOk = new Button();
			this.SuspendLayout();
			//
			// tbSkippedUnits
			//
			this.tbSkippedUnits.Location = new Point(12, 12);
			this.tbSkippedUnits.Multiline = true;
			this.tbSkippedUnits.Name = "tbSkippedUnits";
			this.tbSkippedUnits.ReadOnly = true;
			this.tbSkippedUnits.ScrollBars = ScrollBars.Vertical;
			this.tbSkippedUnits.Size = new Size(360, 220);
			this.tbSkippedUnits.TabIndex = 1;
			//
			// btnOk
			//
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(297, 240);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 0;
			//
			// SkippedUnitsForm
			//
			this.AcceptButton = this.btnOk;
			this.ClientSize = new Size(384, 275);
			this.Controls.Add(this.tbSkippedUnits);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SkippedUnitsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
