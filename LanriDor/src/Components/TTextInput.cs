using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanriDor
{
	/// <summary>
	/// Inline editor for a text item of the legacy canvas. Return stores the typed text in the item
	/// and closes the box; Escape closes it and leaves the item as it was.
	/// </summary>
	public class TTextInput : UserControl
	{
		public TextEdit tbText;
		public object PipingObject;
		public TSystem ActiveSystem;

		public TTextInput(object textItem, TSystem ActiveSystem)
		{
			this.PipingObject = textItem;
			this.ActiveSystem = ActiveSystem;

			InitializeComponent();
		}

		private void tbText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				var textItem = PipingObject as TTextItem;
				if (textItem != null)
				{
					textItem.text = tbText.Text;
				}
				CloseInput();
			}

			if (e.KeyCode == Keys.Escape)
			{
				CloseInput();
			}
		}

		private void CloseInput()
		{
			PipingObject = null;
			this.Hide();
			if (Parent != null)
			{
				Parent.Invalidate();
			}
		}

		private void TTextInput_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				tbText.Focus();
				tbText.SelectAll();
			}
		}

		private void InitializeComponent()
		{
			this.tbText = new TextEdit();
			this.SuspendLayout();
			//
			// tbText
			//
			this.tbText.Location = new Point(0, 0);
			this.tbText.Name = "tbText";
			this.tbText.Size = new Size(150, 20);
			this.tbText.TabIndex = 0;
			this.tbText.KeyDown += new KeyEventHandler(this.tbText_KeyDown);
			//
			// TTextInput
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.tbText);
			this.Name = "TTextInput";
			this.Size = new Size(150, 22);
			this.VisibleChanged += new EventHandler(this.TTextInput_VisibleChanged);
			this.ResumeLayout(false);
		}
	}
}
