/*
 * Modal dialog for editing one line of text from a TextViewModel, which fills the box at
 * construction. Ok, also bound to Enter through AcceptButton, refuses empty text by showing a
 * translated error beside the box; otherwise it sets DialogResult to OK, which closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Classes;
using LanriDor.Properties;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Forms {
    public class TfrmTextEditor : Form {
        private readonly ErrorProvider _errorProvider;
        private readonly TextViewModel _textViewModel;

        public TfrmTextEditor(TextViewModel textViewModel) {
            InitializeComponent();
            Icon = Resources.AplIcon;
            _textViewModel = textViewModel;
            textBox.Text = _textViewModel.Text;

            _errorProvider = new ErrorHandler();
            _errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.TopRight);
            // Negative padding draws the error icon over the right end of the text box instead of
            // outside it.
            _errorProvider.SetIconPadding(textBox, -17);
        }

        private void ButtonOkOnClick(object sender, EventArgs e) {
            if (textBox.Text.Length == 0) {
                _errorProvider.SetError(textBox, TSApplication.Instance.translateString(1423));
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Public, and ButtonOkOnClick does not write the text back to the view model.
        /// </summary>
        public TextBox textBox;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            textBox = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // textBox
            textBox.Location = new Point(5, 7);
            textBox.Name = "textBox";
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Size = new Size(310, 20);
            textBox.TabIndex = 0;
            // btnOk
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(162, 35);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += ButtonOkOnClick;
            // btnCancel
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(240, 35);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // TfrmTextEditor
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 63);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(textBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TfrmTextEditor";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Text";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
