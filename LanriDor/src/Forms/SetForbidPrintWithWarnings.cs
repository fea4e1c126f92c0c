/*
 * Lets the user choose whether printing with warnings is allowed, reading and writing that setting
 * through PrintLocker. On load the labels are translated and the radio button matching the current
 * lock state is checked, which also enables or disables the password box through the
 * CheckedChanged handlers. Ok unlocks only when Allow is chosen and the typed text equals
 * Password, locks when Forbid is chosen, and otherwise shows an error and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Classes;
using LanriDor.Properties;

namespace LanriDor.Forms {

    public class SetForbidPrintWithWarnings : Form {
        /// <summary>
        /// Text that must be typed into tbPassword for Ok to unlock printing with warnings.
        /// </summary>
        private const string Password = "<PASSWORD_PLACEHOLDER>";
        private TTranslator translator;

        public SetForbidPrintWithWarnings(TSApplication app) {
            translator = app.translator;
            InitializeComponent();
            Icon = Resources.AplIcon;
        }

        private void SetForbidPrintWithWarnings_Load(object sender, EventArgs e) {
            Text = translator.getString(782);
            btnOk.Text = translator.getString(3);
            btnCancel.Text = translator.getString(4);
            rdoAllowPrintWithWarnings.Text = translator.getString(783);
            rdoForbidPrintWithWarnings.Text = translator.getString(784);

            if (PrintLocker.IsPrintingWithWarningsUnLocked()) {
                rdoAllowPrintWithWarnings.Checked = true;
            } else {
                rdoForbidPrintWithWarnings.Checked = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void rdoForbidPrintWithWarnings_CheckedChanged(object sender, EventArgs e) {
            tbPassword.Enabled = false;
        }

        private void rdoAllowPrintWithWarnings_CheckedChanged(object sender, EventArgs e) {
            tbPassword.Enabled = true;
            tbPassword.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Allow with a wrong or empty password falls through to the error branch, because the
            // Forbid check comes second.
            if (rdoAllowPrintWithWarnings.Checked && tbPassword.Text == Password) {
                PrintLocker.UnlockPrintingWithWarnings();
                Close();
            } else if (rdoForbidPrintWithWarnings.Checked) {
                PrintLocker.LockPrintingWithWarnings();
                Close();
            } else {
                translator.translateDialog(785, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private TextBox tbPassword;
        private RadioButton rdoAllowPrintWithWarnings;
        private RadioButton rdoForbidPrintWithWarnings;
        private TextBox textBox1;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk has no DialogResult, so the form closes only through the Close calls in
        /// btnOk_Click.
        /// </summary>
        private void InitializeComponent() {
            btnOk = new Button();
            btnCancel = new Button();
            tbPassword = new TextBox();
            rdoAllowPrintWithWarnings = new RadioButton();
            rdoForbidPrintWithWarnings = new RadioButton();
            textBox1 = new TextBox();
            SuspendLayout();
            // btnOk
            btnOk.Location = new Point(92, 84);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "XOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(173, 85);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "XCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // tbPassword
            tbPassword.Location = new Point(12, 58);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new Size(237, 20);
            tbPassword.TabIndex = 2;
            // rdoAllowPrintWithWarnings
            rdoAllowPrintWithWarnings.AutoSize = true;
            rdoAllowPrintWithWarnings.Location = new Point(12, 35);
            rdoAllowPrintWithWarnings.Name = "rdoAllowPrintWithWarnings";
            rdoAllowPrintWithWarnings.Size = new Size(145, 17);
            rdoAllowPrintWithWarnings.TabIndex = 3;
            rdoAllowPrintWithWarnings.TabStop = true;
            rdoAllowPrintWithWarnings.Text = "XAllowPrintWithWarnings";
            rdoAllowPrintWithWarnings.UseVisualStyleBackColor = true;
            rdoAllowPrintWithWarnings.CheckedChanged += rdoAllowPrintWithWarnings_CheckedChanged;
            // rdoForbidPrintWithWarnings
            rdoForbidPrintWithWarnings.AutoSize = true;
            rdoForbidPrintWithWarnings.Location = new Point(12, 12);
            rdoForbidPrintWithWarnings.Name = "rdoForbidPrintWithWarnings";
            rdoForbidPrintWithWarnings.Size = new Size(149, 17);
            rdoForbidPrintWithWarnings.TabIndex = 4;
            rdoForbidPrintWithWarnings.TabStop = true;
            rdoForbidPrintWithWarnings.Text = "XForbidPrintWithWarnings";
            rdoForbidPrintWithWarnings.UseVisualStyleBackColor = true;
            rdoForbidPrintWithWarnings.CheckedChanged += rdoForbidPrintWithWarnings_CheckedChanged;
            // textBox1
            textBox1.Location = new Point(56, 51);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(220, 20);
            textBox1.TabIndex = 2;
            // SetForbidPrintWithWarnings
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(271, 120);
            Controls.Add(rdoForbidPrintWithWarnings);
            Controls.Add(rdoAllowPrintWithWarnings);
            Controls.Add(tbPassword);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetForbidPrintWithWarnings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SetForbidPrintWithWarnings";
            Load += SetForbidPrintWithWarnings_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
