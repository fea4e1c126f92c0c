using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Components
{
    /// <summary>
    /// The control for an angle entering.
    /// </summary>
    internal class EnterAngleControl : EnterDataControl<EnterAngleEventArgs>
    {
        #region Fields

        /// <summary>
        /// The item whose angle is edited; passed back unchanged with the result.
        /// </summary>
        private RotatableItemViewModel _itemViewModel;
        private double? _shownAngle;
        private string _shownText;
        private IContainer components;
        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterAngleControl" /> class.
        /// </summary>
        public EnterAngleControl()
        {
            var app = TSApplication.Instance;
            lblEnterData.Text = app.translator.getString(1770);
            btnOk.Text = app.translator.getString(3);
        }

        #region Public members

        /// <summary>
        /// Shows the control.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        public override void Show(object sender, EnterAngleEventArgs e)
        {
            _itemViewModel = e.ViewModel;
            ErrorProvider.SetError(this, string.Empty);
            // The shown value is normalised into [0, 360); no angle shows 0.
            _shownAngle = e.Angle.HasValue ? AdjustAngle(e.Angle.Value) : (double?)null;
            txtEntereData.Value = e.Angle.HasValue ? (decimal)AdjustAngle(e.Angle.Value) : decimal.Zero;
            base.Show();
            _shownText = txtEntereData.Text;
            ActiveControl = txtEntereData;
            // Selects the whole text so typing replaces it.
            if (!string.IsNullOrEmpty(txtEntereData.Text))
            {
                txtEntereData.Select(0, txtEntereData.Text.Length);
            }
        }
        #endregion Public members

        #region Visual method

        /// <summary>
        /// Adjusts the angle.
        /// </summary>
        /// <param name="angle">The angle.</param>
        private double AdjustAngle(double angle)
        {
            if (angle < 0d)
            {
                return AdjustAngle(angle + 360d);
            }
            if (angle >= 360d)
            {
                return AdjustAngle(angle - 360d);
            }
            return angle;
        }
        #endregion

        /// <summary>
        /// Enters a data (angle).
        /// </summary>
        protected override void EnterData()
        {
            float angle;
            if (float.TryParse(txtEntereData.Text, out angle))
            {
                // Hidden and reset before raising the event, so a handler sees the box closed.
                base.Hide();
                double enteredAngle = txtEntereData.Text == _shownText && _shownAngle.HasValue ? _shownAngle.Value : angle;
                txtEntereData.Value = decimal.Zero;
                OnDataEntered(new EnterAngleEventArgs(enteredAngle, _itemViewModel));
            }
            else
            {
                ErrorProvider.SetError(this, ErrorIncorrectEnteredData);
            }
        }

        /// <summary>
        /// Occurs when the key is down in the text box to enter an angle value.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The data from the event.</param>
        protected override void OnTextboxEntereDataKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels: the event is raised with a null angle, which handlers treat as no
            // value entered.
            if (e.KeyCode == Keys.Escape)
            {
                OnDataEntered(new EnterAngleEventArgs(null, _itemViewModel));
                base.Hide();
                txtEntereData.Value = decimal.Zero;
            }
            else
            {
                base.OnTextboxEntereDataKeyDown(sender, e);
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
            SuspendLayout();
            // 
            // EnterAngleControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Name = "EnterAngleControl";
            Size = new System.Drawing.Size(145, 56);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Provides data for the angle entering event.
    /// </summary>
    internal sealed class EnterAngleEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnterAngleEventArgs" /> class.
        /// </summary>
        /// <param name="angle">The angle.</param>
        /// <param name="viewModel">The rotatable item view model.</param>
        public EnterAngleEventArgs(double? angle, RotatableItemViewModel viewModel)
        {
            Angle = angle;
            ViewModel = viewModel;
        }

        #region Public instance properties

        /// <summary>
        /// Gets the angle.
        /// </summary>
        public double? Angle { get; private set; }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public RotatableItemViewModel ViewModel { get; private set; }
        #endregion Public instance properties
    }
}
