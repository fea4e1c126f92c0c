/*
 * Provides a small pop-up editor for entering a non-negative length, with at most two decimals.
 * Show seeds the editor with an optional value, Enter raises DataEntered with the parsed value,
 * and Escape raises it with null. In both cases the editor hides and its value resets to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;

namespace LanriDor.Components
{
	internal sealed class EnterLengthEventArgs : EventArgs
	{
		public EnterLengthEventArgs(double? enteredLine)
		{
			Length = enteredLine;
		}
		public double? Length { get; private set; }
	}
	internal class EnterLengthControl : EnterDataControl<EnterLengthEventArgs>
	{
		private IContainer components;

		public EnterLengthControl()
		{
			var application = TSApplication.Instance;
			lblEnterData.Text = application.translator.getString(923);
			btnOk.Text = application.translator.getString(3);
		    txtEntereData.DecimalPlaces = 2;
			txtEntereData.Minimum = 0;
		}

		#region Implementation of IEnterDataControl

		public override void Show(object sender, EnterLengthEventArgs e)
		{
			ErrorProvider.SetError(this, string.Empty);

			if (e.Length.HasValue)
			{
				// The incoming length is clamped to the editor's range before assignment, since
				// the numeric control cannot hold values outside it.
				var coerceValue = e.Length.Value.Coerce((double)txtEntereData.Minimum, (double)txtEntereData.Maximum);
				txtEntereData.Value = (decimal)coerceValue;
			}

			Show();

			ActiveControl = txtEntereData;
			if (!String.IsNullOrEmpty(txtEntereData.Text))
			{
				txtEntereData.Select(0, txtEntereData.Text.Length);
			}
		}

		protected override void EnterData()
		{
			float value;
			// Parsing uses the current culture; a negative or unparsable text keeps the control
			// open and shows the error instead.
			if (float.TryParse(txtEntereData.Text, out value) && value >= 0)
			{
				Hide();
				txtEntereData.Value = 0;
				// The value is clamped again to the control's minimum and maximum before being
				// raised.
				OnDataEntered(new EnterLengthEventArgs(value.Coerce((float)txtEntereData.Minimum, (float)txtEntereData.Maximum)));
				return;
			}

			ErrorProvider.SetError(this, ErrorIncorrectEnteredData);
		}

		protected override void OnTextboxEntereDataKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Null signals cancellation to subscribers, and the event is raised before the
				// control hides.
				OnDataEntered(new EnterLengthEventArgs(null));
				Hide();
				txtEntereData.Value = 0;
				return;
			}
			// Both key codes checked here are swallowed before the base handler sees them, so no
			// minus sign can be typed.
			if(e.KeyCode == Keys.Subtract ||(int)e.KeyCode == 189)
			{
				e.SuppressKeyPress = true;
				return;
			}

			base.OnTextboxEntereDataKeyDown(sender, e);
		}

		#endregion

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
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			BorderStyle = BorderStyle.FixedSingle;
			Name = "EnterLengthControl";
			Size = new Size(145, 56);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
