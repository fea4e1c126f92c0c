/*
 * Shows a borderless popup near the mouse pointer for editing one number to two decimal places,
 * and exposes the accepted value through EnteredValue. Enter or the Ok button record the rounded
 * value. Escape or Cancel restore and record the start value. Every path then calls Close, which
 * runs OnFormClosing; that handler uses CanCloseForm to keep the popup open with an error icon
 * while the rounded value lies outside the bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor.Forms {
    internal sealed class SetDoubleProperyForm : Form {
        /// <summary>
        /// Value shown when the popup opened; Escape and Cancel put it back into the spin box so
        /// that the closing check sees an in-range value again.
        /// </summary>
        private readonly double _startValue;
        private readonly double _minValue;
        private readonly double _maxValue;

        public SetDoubleProperyForm(string title, double currentValue, double minValue = Double.MinValue, double maxValue = Double.MaxValue) {
            InitializeComponent();
            // Places the popup at the pointer but clamps it so its right and bottom edges stay 5
            // pixels inside the main window; e.g. main window at X 100, width 800, popup width
            // 173, pointer at X 900 gives X 722. Left and top are not clamped.
            Location = new System.Drawing.Point(Math.Min(MousePosition.X, TfrmMain.Current.Location.X + TfrmMain.Current.Width - Width - 5), Math.Min(MousePosition.Y, TfrmMain.Current.Location.Y + TfrmMain.Current.Height - Height - 5));
            closeButton.Location = new System.Drawing.Point(numericUpDown.Left, numericUpDown.Bottom);
            closeButton.Text = TSApplication.Instance.translator.getString(3);
            // The spin box accepts the whole decimal range so it never clamps input itself; the
            // bounds are checked only when closing.
            numericUpDown.Minimum = decimal.MinValue;
            numericUpDown.Maximum = decimal.MaxValue;

            _startValue = currentValue;
            _minValue = minValue;
            _maxValue = maxValue;

            numericUpDown.Value = Convert.ToDecimal(currentValue);
            errorProvider.SetIconAlignment(this, ErrorIconAlignment.TopRight);
            errorProvider.SetIconPadding(this, 2);
            errorProvider.BlinkRate = 250;
            errorProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
            errorProvider.SetError(numericUpDown, string.Empty);
            titleLabel.Text = title;
            if (!string.IsNullOrEmpty(numericUpDown.Text)) {
                numericUpDown.Select(0, numericUpDown.Text.Length);
            }
        }
        
        public double EnteredValue { get; private set; }
        
        private double CurrentValue {
            // Rounds to two places away from zero, so 1.005 becomes 1.01 and -2.345 becomes -2.35;
            // both the closing check and the recorded value use this rounded number.
            get { return Convert.ToDouble(Math.Round(numericUpDown.Value, 2, MidpointRounding.AwayFromZero)); }
        }

        private void NumericUpDownOnKeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape) {
                numericUpDown.Value = Convert.ToDecimal(_startValue);
                OnValueEntered(_startValue);
                Close();
            } else if (e.KeyCode == Keys.Enter) {
                // OnFormClosing may cancel this Close, leaving the popup open with the error
                // shown.
                OnValueEntered(CurrentValue);
                Close();
            } else if (_minValue >= 0) {
                if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Oemplus) {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private bool CanCloseForm() {
            double newValue = CurrentValue;
            return newValue >= _minValue && newValue <= _maxValue;
        }

        private void CloseButtonOnClick(object sender, EventArgs e) {
            OnValueEntered(CurrentValue);
            Close();
        }

        private void CancelButtonOnClick(object sender, EventArgs e) {
            numericUpDown.Value = Convert.ToDecimal(_startValue);
            OnValueEntered(_startValue);
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            if (!CanCloseForm()) {
                errorProvider.SetError(numericUpDown, TSApplication.Instance.translateString(924));
                e.Cancel = true;
            }
        }
        
        private void OnValueEntered(double value) {
            EnteredValue = value;
        }

        private IContainer components;
        private NumericUpDown numericUpDown;
        private Button closeButton;
        private ErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanel1;
        private Label titleLabel;
        private Button cancelButton;
        private Panel panel1;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            numericUpDown = new NumericUpDown();
            closeButton = new Button();
            errorProvider = new ErrorProvider(components);
            titleLabel = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            cancelButton = new Button();
            panel1 = new Panel();
            ((ISupportInitialize)numericUpDown).BeginInit();
            ((ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // numericUpDown
            tableLayoutPanel1.SetColumnSpan(numericUpDown, 2);
            numericUpDown.DecimalPlaces = 2;
            numericUpDown.Dock = DockStyle.Fill;
            numericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            numericUpDown.Location = new Point(20, 28);
            numericUpDown.Margin = new Padding(20, 3, 20, 3);
            numericUpDown.Name = "numericUpDown";
            numericUpDown.Size = new Size(125, 20);
            numericUpDown.TabIndex = 0;
            numericUpDown.KeyDown += NumericUpDownOnKeyDown;
            // closeButton
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(3, 53);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(76, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = "Ok";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += CloseButtonOnClick;
            // errorProvider
            errorProvider.ContainerControl = this;
            // titleLabel
            titleLabel.AutoSize = true;
            titleLabel.BackColor = Color.Transparent;
            tableLayoutPanel1.SetColumnSpan(titleLabel, 2);
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.Location = new Point(3, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(159, 25);
            titleLabel.TabIndex = 2;
            titleLabel.Text = "Title";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // tableLayoutPanel1
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(titleLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(numericUpDown, 0, 1);
            tableLayoutPanel1.Controls.Add(closeButton, 0, 2);
            tableLayoutPanel1.Controls.Add(cancelButton, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.Size = new Size(165, 83);
            tableLayoutPanel1.TabIndex = 3;
            // cancelButton
            cancelButton.Location = new Point(85, 53);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(77, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButtonOnClick;
            // panel1
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(tableLayoutPanel1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(167, 85);
            panel1.TabIndex = 4;
            // SetDoubleProperyForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(173, 91);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SetDoubleProperyForm";
            Padding = new Padding(3);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "SetSingleProperyForm";
            FormClosing += OnFormClosing;
            ((ISupportInitialize)numericUpDown).EndInit();
            ((ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
