/*
 * Draws system-controller symbols, interface-adaptor symbols and free text labels of a system onto
 * a DevExpress print page. Every position is computed as (diagram position + fixed offset + xPlus
 * − remove) × zoom + margin, so one diagram unit becomes zoomx or zoomy page units. Shapes go
 * through the form's DrawLine, DrawString and printImage helpers, and labels are centred with the
 * BrickGraphics returned by GetGraphics. The wiring flag shifts each symbol left and, for the
 * adaptor, chooses between two layouts. Only printTextItems sets the brick font; the other two
 * methods measure with whatever font is already set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;
using Vrf;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace LanriDor
{
	public partial class TfrmPrintPreview : Form
	{
		/// <summary>
		/// Draws a system-controller icon with its model label. When a schedule controller is
		/// attached, it also draws an L-shaped connector to that controller's icon and label.
		/// Example with x=2, xPlus=−0.18, removeX=1, zoomx=100, xMargin=20: the main icon is
		/// centred at (2+0.67−0.18−1)×100+20 = 169.
		/// </summary>
		private void printSystemController(float x, float y, CreateAreaEventArgs e, float scale, float removeX, float removeY, float zoomx, float zoomy, TSystemController control, bool wiring, float xMargin, float yMargin, TSystem system)
		{
			BrickGraphics brickGraphics = GetGraphics(e);
			// The wiring layout shifts every x position 0.18 diagram units to the left.
			float xPlus = 0f;
			if (wiring)
			{
				xPlus = -0.18f;
			}
			// The icon size grows with zoom. Subtracting ratio/2 from an anchor x centres the icon
			// on that anchor, so at zoomx=100 it spans 15 units, 7.5 on each side.
			float ratio = 0.15f * zoomx;
			if (control.schedualControl != null)
			{
				// The horizontal leg runs from x+0.3 to x+0.6 at height y+0.5−0.15. The main
				// icon's left edge sits at 0.67−0.075 = 0.595, so the line ends right at it.
				this.DrawLine(e, new PointF((x + 0.3f + xPlus) * zoomx + xMargin - removeX * zoomx, (y + 0.5f) * zoomy + yMargin - (0.15f * zoomy) - removeY * zoomy), new PointF((x + 0.6f + xPlus) * zoomx + xMargin - removeX * zoomx, (y + 0.5f) * zoomy + yMargin - (0.15f * zoomy) - removeY * zoomy), Color.Black, 0.5f);
				// The vertical leg drops 0.3 units from the horizontal leg's left end, down to
				// where the schedule-controller icon is placed.
				this.DrawLine(e, new PointF((x + 0.3f + xPlus) * zoomx + xMargin - removeX * zoomx, (y + 0.5f) * zoomy + yMargin - (0.15f * zoomy) - removeY * zoomy), new PointF((x + 0.3f + xPlus) * zoomx + xMargin - removeX * zoomx, ((y + 0.8f) * zoomy + yMargin - (0.15f * zoomy) - removeY * zoomy)), Color.Black, 0.5f);
				this.printImage(e, TDXFPrinter.SCH_CON, (((x + 0.3f + xPlus) * zoomx) - ratio / 2) + xMargin - removeX * zoomx, (((y + 0.8f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), ratio, true);
				// The label is centred under the schedule-controller icon by moving it left by
				// half its measured width. The rectangle is exactly the measured size, so the text
				// is not clipped or wrapped.
				this.DrawString(e, _sa.TALVATOData.getSystemControllerModel(control.schedualControl.SCtype), Color.Black, new RectangleF((((x + 0.3f + xPlus) * zoomx) - brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.schedualControl.SCtype)).Width / 2) + xMargin - removeX * zoomx, (((y + 0.9f) * zoomy) + yMargin - removeY * zoomy), brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.schedualControl.SCtype)).Width, brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.schedualControl.SCtype)).Height), BorderSide.None);
			}
			this.printImage(e, TDXFPrinter.SYS_CON, (((x + 0.67f + xPlus) * zoomx) - ratio / 2) + xMargin - removeX * zoomx, (((y + 0.5f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), ratio, true);
			// The main label sits 0.1 units below the icon's top anchor and is centred on the same
			// x as the icon.
			this.DrawString(e, _sa.TALVATOData.getSystemControllerModel(control.SCtype), Color.Black, new RectangleF((((x + 0.67f + xPlus) * zoomx) - brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.SCtype)).Width / 2) + xMargin - removeX * zoomx, (((y + 0.6f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.SCtype)).Width, brickGraphics.MeasureString(_sa.TALVATOData.getSystemControllerModel(control.SCtype)).Height), BorderSide.None);
		}
		
		
		/// <summary>
		/// Draws an interface-adaptor icon, its model label and a three-pin connector box. With
		/// wiring, the box labelled CN3 sits above a 0.15-sized icon. Without wiring, the icon is
		/// twice as large (0.3), the box labelled CN1 sits below it, and two supply lines with a
		/// voltage label hang underneath.
		/// </summary>
		private void printInterfaceAdaptor(float x, float y, CreateAreaEventArgs e, float scale, float removeX, float removeY, float zoomx, float zoomy, TSystemController control, bool wiring, float xMargin, float yMargin, TSystem system)
		{
			BrickGraphics brickGraphics = GetGraphics(e);
			float xPlus;
			float ratio;
			string textOnAdapter;
			string cnText;
			float cnTextheight;
			SizeF cnTextSize;
			float cnTextWidth;
			if (wiring)
			{
				xPlus = -0.18f;
				ratio = 0.15f * zoomx;
				this.printImage(e, TDXFPrinter.INT_ADAPT, (((x + 0.65f + xPlus) * zoomx) - ratio / 2) + xMargin - removeX * zoomx, (((y + 0.62f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), ratio, true);
				textOnAdapter=_sa.TALVATOData.getSystemControllerModel(control.SCtype);
				this.DrawString(e, textOnAdapter, Color.Black, new RectangleF((((x + 0.67f + xPlus) * zoomx) - brickGraphics.MeasureString(textOnAdapter).Width / 2) + xMargin - removeX * zoomx, (((y + 0.72f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), brickGraphics.MeasureString(textOnAdapter).Width, brickGraphics.MeasureString(textOnAdapter).Height), BorderSide.None);
				// The pin numbers are measured on their own so that the box covers only the three
				// pins. The appended "   CN3" text then runs out past the box's right edge.
				cnText = " 1 2 3 ";
				cnTextSize = brickGraphics.MeasureString(cnText);
				cnTextheight = cnTextSize.Height;
				cnTextWidth = cnTextSize.Width;
				cnText = " 1 2 3   CN3";
				cnTextSize = brickGraphics.MeasureString(cnText);
				cnTextheight = cnTextSize.Height;
				// The box height is one "X" line height, so the rectangle fits a single text row.
				this.DrawString(e, cnText, Color.Black, new RectangleF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 2) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + yMargin - removeY * zoomy, brickGraphics.MeasureString(cnText).Width, brickGraphics.MeasureString("X").Height), BorderSide.None);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				// The box starts at centre − width/2, which makes it exactly as wide as " 1 2 3 ".
				brickGraphics.DrawRect(new RectangleF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 2) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + yMargin - removeY * zoomy, cnTextWidth, cnTextheight), BorderSide.All, Color.Transparent, Color.Black);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				// Dividers at centre ± width/6 split the box into three equal cells, one per pin.
				// For a width of 30, the cells are −15..−5, −5..5 and 5..15.
				this.DrawLine(e, new PointF((((x + 0.65f + xPlus) * zoomx) + cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.65f + xPlus) * zoomx) + cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				this.DrawLine(e, new PointF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.3f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
			}
			else
			{
				xPlus = -0.25f;
				ratio = 0.3f * zoomx;
				textOnAdapter = _sa.TALVATOData.getSystemControllerModel(control.SCtype);
				this.DrawString(e, textOnAdapter, Color.Black, new RectangleF((((x + 0.67f + xPlus) * zoomx) - brickGraphics.MeasureString(textOnAdapter).Width / 2) + xMargin - removeX * zoomx, (((y + 0.39f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), brickGraphics.MeasureString(textOnAdapter).Width, brickGraphics.MeasureString(textOnAdapter).Height), BorderSide.None);
				// In this layout the icon's top anchor (y+0.44) lies below the model label
				// (y+0.24). The connector box at y+0.7 comes further below.
				this.printImage(e, TDXFPrinter.INT_ADAPT, (((x + 0.65f + xPlus) * zoomx) - ratio / 2) + xMargin - removeX * zoomx, (((y + 0.59f) * zoomy) + yMargin - (0.15f * zoomy) - removeY * zoomy), ratio, true);
				SizeF textDimms = brickGraphics.MeasureString(textOnAdapter);
				textDimms = brickGraphics.MeasureString(" 1 2 3 ");
				cnTextWidth = textDimms.Width;
				textDimms = brickGraphics.MeasureString(" 1 2 3   CN1");
				cnTextheight = textDimms.Width;
				// The box again uses only the pin-number width, so "CN1" prints to the right of
				// the box.
				this.DrawString(e, " 1 2 3   CN1", Color.Black, new RectangleF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 2) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + yMargin - removeY * zoomy, brickGraphics.MeasureString(" 1 2 3   CN1").Width, brickGraphics.MeasureString("X").Height), BorderSide.None);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				brickGraphics.DrawRect(new RectangleF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 2) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + yMargin - removeY * zoomy, cnTextWidth, cnTextheight), BorderSide.All, Color.Transparent, Color.Black);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				this.DrawLine(e, new PointF((((x + 0.65f + xPlus) * zoomx) + cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.65f + xPlus) * zoomx) + cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				this.DrawLine(e, new PointF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.65f + xPlus) * zoomx) - cnTextWidth / 6) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				// Two vertical lines at x+0.6 and x+0.7 run from the bottom of the box down to
				// y+1.12. Their lower ends meet the supply label printed at y+1.13.
				this.DrawLine(e, new PointF((((x + 0.6f + xPlus) * zoomx)) + xMargin - removeX * zoomx, ((y + 1.12f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.6f + xPlus) * zoomx)) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
				cnTextheight = brickGraphics.MeasureString("X").Height;
				this.DrawLine(e, new PointF((((x + 0.7f + xPlus) * zoomx)) + xMargin - removeX * zoomx, ((y + 1.12f) * zoomy) + yMargin - removeY * zoomy), new PointF((((x + 0.7f + xPlus) * zoomx)) + xMargin - removeX * zoomx, ((y + 0.7f) * zoomy) + (cnTextheight) + yMargin - removeY * zoomy), Color.Black, 0.5f);
				// The voltage comes from TIndicationSettings.singlePhase, followed by a fixed 50
				// Hz frequency.
				string xstr = TIndicationSettings.singlePhase.ToString() + " V ~ 50 Hz";
				brickGraphics.DrawString(xstr, Color.Black, new RectangleF((((x + 0.5f + xPlus) * zoomx)) + xMargin - removeX * zoomx, ((y + 1.13f) * zoomy) + yMargin - removeY * zoomy, brickGraphics.MeasureString(xstr).Width, brickGraphics.MeasureString(xstr).Height), BorderSide.None);
			}
		}
		
		
		/// <summary>
		/// Prints every free text label of the system at its stored position. When the list is
		/// empty, nothing is drawn.
		/// </summary>
		private void printTextItems(CreateAreaEventArgs e, float zoomx, float zoomy, bool wiring, bool power, float xMargin , float yMargin, TSystem system)
		{
			BrickGraphics brickGraphics = GetGraphics(e);
			float xPlus = 0;
			// Either the wiring or the power layout applies the same 0.18-unit left shift that the
			// symbols use.
			if (wiring|power)
			{
				xPlus=-0.18f;
			}
			// The font is set before measuring, so each label's measured rectangle matches the
			// font it is drawn in.
			brickGraphics.Font = MainPrintFont;
			for (int i = 0; i < system.textItems.Count; i++)
			{
				// The list holds untyped elements. An element that is not a TTextItem makes this
				// cast throw.
				TTextItem ti = (TTextItem)system.textItems[i];
				float x = (ti.X + xPlus) * zoomx + xMargin;
				float y = ti.Y * zoomx + yMargin;
				// The rectangle is sized to the measured text, anchored at its top-left corner,
				// and has no border.
				DrawString(e, ti.text, Color.Black, new RectangleF(x, y, brickGraphics.MeasureString(ti.text).Width, brickGraphics.MeasureString(ti.text).Height), BorderSide.None);
				
			}
		}
		
	}
}
