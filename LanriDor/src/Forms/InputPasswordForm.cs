/*
 * A modal prompt for one password: the OK and Cancel buttons close it with their own dialog
 * results, Password reads the masked box afterwards, and SetIncorrectPasswordWarning shows the red
 * label translated from the given message number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanriDor.Forms
{
	/// <summary>
	/// Asks for the password of a protected PDF. After a wrong password the caller shows a warning
	/// text above the box.
	/// </summary>
	internal sealed class InputPasswordForm : Form
	{
		private LabelControl lbWarning;
		private TextEdit tbPassword;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		public InputPasswordForm()
		{
			InitializeComponent();
			btnOk.Text = TSApplication.Instance.translator.getString(3);
			btnCancel.Text = TSApplication.Instance.translator.getString(4);
		}

		public string Password
		{
			get { return tbPassword.Text; }
		}

		public void SetIncorrectPasswordWarning(int messageId)
		{
			lbWarning.Text = TSApplication.Instance.translateString(messageId);
			// The label stays visible for every later showing of the same instance.
			lbWarning.Visible = true;
		}

		private void InitializeComponent()
		{
			this.lbWarning = new LabelControl();
			this.tbPassword = new TextEdit();
			this.btnOk = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.SuspendLayout();
			//
			// lbWarning
			//
			this.lbWarning.ForeColor = Color.Red;
			this.lbWarning.Location = new Point(12, 12);
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.Visible = false;
			//
			// tbPassword
			//
			this.tbPassword.Location = new Point(12, 34);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new Size(260, 20);
			this.tbPassword.TabIndex = 0;
			//
			// btnOk
			//
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(116, 66);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(197, 66);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			//
			// InputPasswordForm
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 101);
			this.Controls.Add(this.lbWarning);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputPasswordForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PDF";
			this.ResumeLayout(false);
		}
	}
}
