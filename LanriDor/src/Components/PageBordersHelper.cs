/*
 * Draws a grid of page frames, each with a right-aligned title, over a printout that spans several
 * sheets. Pages are numbered row by row starting at 1; for 2 rows of 3, page 4 sits at offset.X,
 * offset.Y + paper height. A grid with a single page gets a title without a page number, and zero
 * counts draw nothing. The graphics state is scoped in a container so callers keep their own
 * transform and clip.
 */
using DrawingGraphics = System.Drawing.Graphics;
using DrawingRectangle = System.Drawing.RectangleF;
using DrawingBrushes = System.Drawing.Brushes;
using DrawingFont = System.Drawing.Font;
using DrawingSizeF = System.Drawing.SizeF;
using DrawingPointF = System.Drawing.PointF;
using DrawingPens = System.Drawing.Pens;
using DrawingStringAlignment = System.Drawing.StringAlignment;
using DrawingFontStyle = System.Drawing.FontStyle;
using DrawingStringFormat = System.Drawing.StringFormat;

namespace LanriDor.Components
{
	internal static class PageBordersHelper
	{
		public static void DrawPageBordersForBreakedPages(DrawingGraphics gr, DrawingSizeF paperSize, int verticalPagesCount, int horizontalPagesCount, string diagramName, string pageLocalized,string systemName, DrawingPointF offset)
		{
			var graphicsContainer = gr.BeginContainer();
			try
			{
				var pageNumber = 1;
				for (int verticalPageIndex = 0; verticalPageIndex < verticalPagesCount; verticalPageIndex++)
				{
				    var y = (verticalPageIndex * paperSize.Height) + offset.Y;

                    // Numbering is used whenever the grid has more than one page in total.
                    if (verticalPagesCount > 1 || (verticalPagesCount == 1 && horizontalPagesCount > 1))
                    {
                        PrintPageTitle(gr, offset.X, y, diagramName, string.Format("{0} - {1} {2}", systemName, pageLocalized, pageNumber), paperSize.Width);
                    }
                    else
                    {
                        PrintPageTitle(gr, offset.X, y, diagramName, systemName, paperSize.Width);
                    }

					DrawPageBorder(gr,offset.X,y,paperSize );
					pageNumber++;

					// Starts at 1 because the first column of each row was already drawn above.
					for (int horizontalPageIndex = 1; horizontalPageIndex < horizontalPagesCount; horizontalPageIndex++)
					{
						var x = (horizontalPageIndex * paperSize.Width) + offset.X;
						y = (verticalPageIndex * paperSize.Height) + offset.Y;

						PrintPageTitle(gr, x, y, diagramName, string.Format("{0} - {1} {2}", systemName, pageLocalized, pageNumber), paperSize.Width);
						DrawPageBorder(gr, x, y, paperSize);
						pageNumber++;
					}
				}
			}
			finally
			{
				gr.EndContainer(graphicsContainer);
			}
		}

		private static void PrintPageTitle(DrawingGraphics gr, float x, float y, string diagramName, string systemName, float paperWidth)
		{
			var str = string.Format("{0} - {1}", diagramName, systemName);
			var f = new DrawingFont("Arial", 9f, DrawingFontStyle.Regular);
			// The title begins 5 below the page top and ends 5 short of the right edge, aligned to
			// the top right of that box.
			gr.DrawString(str, f, DrawingBrushes.Black, new DrawingRectangle(x, y + 5, paperWidth - 5, y * 2),
				new DrawingStringFormat { Alignment = DrawingStringAlignment.Far, LineAlignment = DrawingStringAlignment.Near });
		}

		public static void DrawPageBorder(DrawingGraphics gr, float x, float y, DrawingSizeF pageSize)
		{
			// The frame is inset by 1 on every side, so adjacent pages draw separate lines instead
			// of overlapping ones.
			var inflatedPage = new DrawingRectangle(x, y, pageSize.Width, pageSize.Height);
			inflatedPage.Inflate(-1, -1);
			gr.DrawRectangle(DrawingPens.Black, inflatedPage.X, inflatedPage.Y, inflatedPage.Width, inflatedPage.Height);
		}
	}
}
