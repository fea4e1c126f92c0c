using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor.Components
{
    /// <summary>
    /// The control for enter data.
    /// </summary>
    public abstract class EnterDataControl<T> : UserControl where T : EventArgs
    {
        /// <summary>
        /// Set by the host; not used inside this class.
        /// </summary>
        public int CanvasWidth;
        public int CanvasHeight;

        protected readonly ErrorProvider ErrorProvider = new ErrorProvider();
        protected readonly string ErrorIncorrectEnteredData;
        private IContainer components;

        /// <summary>
        /// Occurs when enter data is entered in the text box.
        /// </summary>
        public event EventHandler<T> DataEntered;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterDataControl{T}" /> class.
        /// </summary>
        protected EnterDataControl()
        {
            InitializeComponent();
            var app = TSApplication.Instance;
            ErrorIncorrectEnteredData = app.translator.getString(924);

            SetControlsSizeAndLocation();

            ErrorProvider.SetIconAlignment(this, ErrorIconAlignment.TopLeft);
            ErrorProvider.SetIconPadding(this, 2);
            ErrorProvider.BlinkRate = 250;
            ErrorProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
        }

        #region Public members

        /// <summary>
        /// Shows the control.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        public virtual void Show(object sender, T e)
        {
            // Derived overrides fill the fields first and then call this to show the control.
            base.Show();
        }

        /// <summary>
        /// Enters a data.
        /// </summary>
        protected virtual void EnterData()
        {
            // The base version raises the event with null arguments; derived controls build real
            // arguments.
            OnDataEntered(null);
        }
        #endregion Public members

        #region Events

        /// <summary>
        /// Called when the data is entered in the text box.
        /// </summary>
        /// <param name="eventArgs">The event data.</param>
        protected void OnDataEntered(T eventArgs)
        {
            var handler = DataEntered;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// Occurs when the button click in the entering control.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        protected void OnButtonSetAngleClick(object sender, EventArgs e)
        {
            EnterData();
        }

        /// <summary>
        /// Occurs when the text box value do change for the entering angle.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        protected void OnTextboxEntereAngleValueChanged(object sender, EventArgs e)
        {
            ErrorProvider.SetError(this, string.Empty);
        }

        #endregion Events

        #region visual method

        /// <summary>
        /// Set the size and the location of the control.
        /// </summary>
        protected void SetControlsSizeAndLocation()
        {
            // Centres the OK button horizontally at the size set by InitializeComponent; must run
            // after it.
            btnOk.Location = new Point(Width / 2 -  btnOk.Width /2, btnOk.Location.Y);
        }
        #endregion

        /// <summary>
        /// Called when the key is down for enter data in the text box.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        protected virtual void OnTextboxEntereDataKeyDown(object sender, KeyEventArgs e)
        {
            // Commits typed text to Value before any handling, so EnterData sees the current
            // input.
            txtEntereData.Validate();

            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from also reaching the control, which would otherwise beep
                // or act on it.
                e.SuppressKeyPress = true;
            }
            ErrorProvider.SetError(this, string.Empty);
            if (e.KeyCode == Keys.Enter)
            {
                EnterData();
            }
        }

        /// <summary>
        /// Disposes the resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initalizes the component.
        /// </summary>
        private void InitializeComponent()
        {
            lblEnterData = new System.Windows.Forms.Label();
            txtEntereData = new System.Windows.Forms.NumericUpDown();
            btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (txtEntereData)).BeginInit();
            SuspendLayout();
            // 
            // lblEnterData
            // 
            lblEnterData.AutoEllipsis = true;
            lblEnterData.AutoSize = true;
            lblEnterData.Location = new System.Drawing.Point(2, 8);
            lblEnterData.Name = "lblEnterData";
            lblEnterData.Size = new System.Drawing.Size(67, 13);
            lblEnterData.TabIndex = 0;
            lblEnterData.Text = "Enter length:";
            // 
            // txtEntereData
            // 
            txtEntereData.Location = new System.Drawing.Point(73, 5);
            txtEntereData.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            txtEntereData.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            txtEntereData.Name = "txtEntereData";
            txtEntereData.Size = new System.Drawing.Size(61, 20);
            txtEntereData.TabIndex = 1;
            txtEntereData.ValueChanged += OnTextboxEntereAngleValueChanged;
            txtEntereData.KeyDown += OnTextboxEntereDataKeyDown;
            // 
            // btnOk
            // 
            btnOk.AutoEllipsis = true;
            btnOk.Location = new System.Drawing.Point(39, 29);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(65, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += OnButtonSetAngleClick;
            // 
            // EnterDataControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(btnOk);
            Controls.Add(txtEntereData);
            Controls.Add(lblEnterData);
            Name = "EnterDataControl";
            Size = new System.Drawing.Size(143, 60);
            ((System.ComponentModel.ISupportInitialize) (txtEntereData)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        protected Label lblEnterData;
        protected NumericUpDown txtEntereData;
        protected Button btnOk;
    }
}
