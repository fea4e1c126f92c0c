/*
 * Holds the drawing state of one system on a diagram: its position, size, selection and expansion
 * flags, fonts and brushes, the TSystem it shows and the wiring block it belongs to. The main
 * constructor picks a thumbnail from the first outdoor unit and builds a gradient brush, and Clone
 * copies the object field by field, so the copy shares its System, bitmap, brushes and fonts with
 * the original.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Talvato.CalculationObjects;

namespace LanriDor
{
	public class TSystemObject : ICloneable
	{
		public float x;
		public float y;
		public int Width = 1;
		public int Height = 1;
		public string systemType = "";
		public string outdorr_model = "";

		public Bitmap outdoorImg;
		public System.Drawing.Drawing2D.LinearGradientBrush background;
		public LinearGradientBrush lgb;

		public Font mainFont = new Font("Arial", 7);
		public Font mainFont_bold = new Font("Arial", 7, FontStyle.Bold);

		private float GRID_SPACE_X = 1.4f;
		private float GRID_SPACE_Y = 1.4f;

		public TSystem System;
		private TSApplication talvatoApp;
		public TWiringBlock parentWiringBlock;

		public bool selected = false;
		public bool expanded = false;
		public float ExpanderWidth = 0.051f;

		public bool isUnlinkable = false;

		public TSystemObject(TSystem System, TSApplication sa)
		{
			this.System = System;
			talvatoApp = sa;
			if (System.OutdoorUnits.Count > 0) {
				TOutdoor tempOU = (TOutdoor)System.OutdoorUnits[0];
				outdorr_model = tempOU.Model;
				outdoorImg = TImages.GetOudoorImageThumbnail(1, sa.TALVATOData, true, tempOU.Model);
			}
			else
				outdoorImg = TImages.sysObject_noOU_thumb;

			// x and y are still 0 and Width and Height are still 1 at this point, so the brush
			// spans a 1×1 rectangle at the origin.
			background = new LinearGradientBrush(new RectangleF(x, y, Width, Height),
													Color.White, Color.LightGray, LinearGradientMode.Vertical);
		}

		public TSystemObject()
		{
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}

	}
}
