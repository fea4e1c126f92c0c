/*
 * Shows a progress window with three text lines and either a ProgressBar or an animated image for
 * progress of unknown length. Callers write the internal labels and bar directly and poll
 * IsCanceled, which the Cancel button sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor.Forms
{
    internal class ProgressDialogForm : Form
    {
        /// <summary>
        /// Set only by the Cancel click and never reset, so a dialog keeps reporting cancellation
        /// once requested.
        /// </summary>
        private bool _isCanceled;
        private IContainer components;
        internal Label Line1Label;
        internal Label Line2Label;
        internal Label Line3Label;
        internal ProgressBar ProgressBar;
        internal Button CancelButton;
        private PictureBox IndefiniteProgressBarBox;

        internal ProgressDialogForm(bool isProgressDialogIndefinite = false)
        {
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;
            Line1Label.Text = string.Empty;
            Line2Label.Text = string.Empty;
            Line3Label.Text = string.Empty;
            CancelButton.Text = TSApplication.Instance.translateString(4);
            // Just one of the two indicators is shown; both occupy the same row.
            ProgressBar.Visible = !isProgressDialogIndefinite;
            IndefiniteProgressBarBox.Visible = isProgressDialogIndefinite;
            IndefiniteProgressBarBox.Image = TImages.IndefiniteProgressBar;
        }

        public bool IsCanceled
        {
            get
            {
                return _isCanceled;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The Win32 class style that disables the window's close command, greying the
                // title-bar close box.
                const int CS_NOCLOSE = 0x200;
                cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;

                return cp;
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is Cancel, so a dialog shown with ShowDialog also closes
            // with that result.
            _isCanceled = true;
            CancelButton.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CancelButton = new Button();
            Line1Label = new Label();
            Line2Label = new Label();
            Line3Label = new Label();
            ProgressBar = new ProgressBar();
            IndefiniteProgressBarBox = new PictureBox();
            ((ISupportInitialize)IndefiniteProgressBarBox).BeginInit();
            SuspendLayout();
            //
            // CancelButton
            //
            CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton.AutoSize = true;
            CancelButton.DialogResult = DialogResult.Cancel;
            CancelButton.Location = new Point(322, 107);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new Size(80, 23);
            CancelButton.TabIndex = 0;
            CancelButton.UseVisualStyleBackColor = true;
            CancelButton.Click += new EventHandler(CancelButton_Click);
            //
            // Line1Label
            //
            Line1Label.AutoEllipsis = true;
            Line1Label.AutoSize = true;
            Line1Label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            Line1Label.Location = new Point(12, 12);
            Line1Label.Margin = new Padding(3);
            Line1Label.MaximumSize = new Size(390, 20);
            Line1Label.Name = "Line1Label";
            Line1Label.Size = new Size(38, 13);
            Line1Label.TabIndex = 1;
            Line1Label.Text = "Line1";
            Line1Label.UseMnemonic = false;
            //
            // Line2Label
            //
            Line2Label.AutoEllipsis = true;
            Line2Label.AutoSize = true;
            Line2Label.Location = new Point(12, 41);
            Line2Label.Margin = new Padding(3);
            Line2Label.MaximumSize = new Size(390, 20);
            Line2Label.Name = "Line2Label";
            Line2Label.Size = new Size(33, 13);
            Line2Label.TabIndex = 2;
            Line2Label.Text = "Line2";
            Line2Label.UseMnemonic = false;
            //
            // Line3Label
            //
            Line3Label.AutoEllipsis = true;
            Line3Label.AutoSize = true;
            Line3Label.Location = new Point(12, 89);
            Line3Label.Margin = new Padding(3);
            Line3Label.MaximumSize = new Size(390, 20);
            Line3Label.Name = "Line3Label";
            Line3Label.Size = new Size(33, 13);
            Line3Label.TabIndex = 3;
            Line3Label.Text = "Line3";
            Line3Label.UseMnemonic = false;
            //
            // ProgressBar
            //
            ProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProgressBar.Location = new Point(12, 60);
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Size = new Size(390, 23);
            ProgressBar.TabIndex = 4;
            //
            // IndefiniteProgressBarBox
            //
            IndefiniteProgressBarBox.Location = new Point(4, 60);
            IndefiniteProgressBarBox.Name = "IndefiniteProgressBarBox";
            IndefiniteProgressBarBox.Size = new Size(390, 17);
            IndefiniteProgressBarBox.SizeMode = PictureBoxSizeMode.StretchImage;
            IndefiniteProgressBarBox.TabIndex = 5;
            IndefiniteProgressBarBox.TabStop = false;
            //
            // ProgressDialogForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(414, 142);
            Controls.Add(IndefiniteProgressBarBox);
            Controls.Add(ProgressBar);
            Controls.Add(Line3Label);
            Controls.Add(Line2Label);
            Controls.Add(Line1Label);
            Controls.Add(CancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgressDialogForm";
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)IndefiniteProgressBarBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
