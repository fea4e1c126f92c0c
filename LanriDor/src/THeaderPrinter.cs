/*
 * Draws one header as part of a DevExpress print area: a white-filled rectangle with a black
 * outline, an open-topped stub for each pipe along its bottom edge, a middle divider when the
 * header is paired, and the header code as a label above it. Model coordinates are scaled by
 * zoomx/zoomy and offset by the margins. Fills go straight to e.Graph, while lines and text go
 * through the preview form's helpers.
 */
using System.Windows.Forms;

using System.Drawing;
using DevExpress.XtraPrinting;

namespace LanriDor {
		public static class THeaderPrinter {
			#region PrintHeader
			public static void PrintHeader(TSData sanyodata, TfrmPrintPreview previewForm, float x, float y,
				CreateAreaEventArgs e, float scale, float zoomx, float zoomy, TBranchImageLocation branch,
				float  xMargin, float yMargin, Font printFont) {
				int numPipes = sanyodata.getHeaderNumPipes(branch.headerModel, branch.headerIsPaired);
				float sh = THeaderOps.downPipeSpacing * numPipes * zoomx;
				float headerWidth = sh;
				float headerHeight = 0.04f * zoomy;
				// The header starts half a pipe spacing left of x and grows rightward. For "L" it
				// ends half a spacing right of x and grows leftward. With 3 pipes at spacing s it
				// spans x−0.5s to x+2.5s, or x−2.5s to x+0.5s for "L" (times zoomx).
				float xstart = xMargin - THeaderOps.downPipeSpacing * zoomx / 2f + x * zoomx;
				if (branch.orientation == "L") {
					xstart = xMargin + THeaderOps.downPipeSpacing * zoomx / 2f - sh + x * zoomx;
				}
				float ystart = yMargin + y * zoomy;
				// The white fill masks anything already drawn beneath before the four border lines
				// go on top.
				e.Graph.DrawRect(new RectangleF(xstart, ystart - headerHeight / 2f,
					headerWidth, headerHeight), BorderSide.None, Color.White, Color.White);
				previewForm.DrawLine(e, new PointF(xstart, ystart - headerHeight / 2f), new PointF(xstart + headerWidth, ystart - headerHeight / 2f), Color.Black, 0.5f);
				previewForm.DrawLine(e, new PointF(xstart, ystart + headerHeight / 2f), new PointF(xstart + headerWidth, ystart + headerHeight / 2f), Color.Black, 0.5f);
				previewForm.DrawLine(e, new PointF(xstart, ystart - headerHeight / 2f), new PointF(xstart, ystart + headerHeight / 2f), Color.Black, 0.5f);
				previewForm.DrawLine(e, new PointF(xstart + headerWidth, ystart - headerHeight / 2f), new PointF(xstart + headerWidth, ystart + headerHeight / 2f), Color.Black, 0.5f);
				// Each stub starts a third of a spacing into its slot and is half a spacing wide.
				float xpsoff = THeaderOps.downPipeSpacing / 3f * zoomx;
				// With zero pipes the loop body never runs.
				for (int i = 1; i <= numPipes; i++) {
					float xps = xstart + xpsoff;
					float pipeWidth = sh / numPipes / 2f;
					float yps = ystart + headerHeight - headerHeight / 2f;
					float pipeHeight = headerHeight / 2f;
					// This fill reaches a quarter header height above the bottom edge, erasing
					// that stretch of border so the stub opens into the header.
					e.Graph.DrawRect(new RectangleF(xps, yps - pipeHeight / 2f,
						pipeWidth, pipeHeight * 1.5f), BorderSide.None, Color.White, Color.White);
					previewForm.DrawLine(e, new PointF(xps, yps), new PointF(xps, yps + pipeHeight), Color.Black, 0.5f);
					previewForm.DrawLine(e, new PointF(xps + pipeWidth, yps), new PointF(xps + pipeWidth, yps + pipeHeight), Color.Black, 0.5f);
					previewForm.DrawLine(e, new PointF(xps, yps + pipeHeight), new PointF(xps + pipeWidth, yps + pipeHeight), Color.Black, 0.5f);
					xpsoff += THeaderOps.downPipeSpacing * zoomx;
				}
				if (branch.headerIsPaired) {
					previewForm.DrawLine(e, new PointF(xstart + headerWidth / 2f, ystart - headerHeight / 2f),
						new PointF(xstart + headerWidth / 2f, ystart - headerHeight / 2f + headerHeight), Color.Black, 0.5f);
				}
				string str = sanyodata.getHeaderCodeFromModel(branch.headerModel);
				e.Graph.Font = printFont;
				SizeF sizeText = e.Graph.MeasureString(str);
				// The label is left-aligned at xstart, and its bottom sits a quarter text height
				// above ystart.
				RectangleF labelRect = new RectangleF(xstart,
					ystart - sizeText.Height * 1.25f,
					sizeText.Width, sizeText.Height);
				e.Graph.Font = printFont;
				previewForm.DrawString(e, str, Color.Black,
					labelRect, BorderSide.None);
				// A paired header repeats the same code over its right half.
				if (branch.headerIsPaired) {
					labelRect = new RectangleF(xstart + headerWidth / 2f,
						ystart - sizeText.Height * 1.25f,
						sizeText.Width, sizeText.Height);
					previewForm.DrawString(e, str, Color.Black,
						labelRect, BorderSide.None);
				}
			}
			#endregion
		}
}
