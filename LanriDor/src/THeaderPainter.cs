/*
 * Paints one branch's header symbol onto a Graphics surface, in grid-scaled and scrolled screen
 * coordinates. The outer box is as wide as the pipe count times the down-pipe spacing and three
 * spacings tall, centered vertically on the branch point. Its horizontal placement depends on
 * whether the orientation is "L". An open well is drawn under the box for each pipe, a paired
 * header gets a center divider, and the header code text is written once, or twice when paired.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LanriDor
{
    public static class THeaderPainter
    {
        public static void PaintHeader(TSData TALVATOData, Graphics e, TBranchImageLocation branch, float GRID_SPACE_X, float GRID_SPACE_Y, TZoom Zoom, HScrollProperties HorizontalScroll, VScrollProperties VerticalScroll, int MarginBuffer, Font BranchFont)
        {
            // The pipe count depends on both the header model and the paired flag, and it drives
            // the box width and the number of wells.
            int headerNumPipes = TALVATOData.getHeaderNumPipes(branch.headerModel, branch.headerIsPaired);

            float rectWidth = THeaderOps.downPipeSpacing * headerNumPipes;
            

            //We want to set our rectangle Width (parameter in DrawRectangle)
            int width = Convert.ToInt32(rectWidth * (GRID_SPACE_X * Zoom.Zoom));
            int height = Convert.ToInt32( THeaderOps.spacing * 3 * GRID_SPACE_X * Zoom.Zoom);
            //Need to correct the X value for Headers
            int x = Convert.ToInt32(branch.x * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value + MarginBuffer - (THeaderOps.downPipeSpacing / 2f) * (GRID_SPACE_X * Zoom.Zoom));
            int y = Convert.ToInt32(branch.y * (GRID_SPACE_Y * Zoom.Zoom) - height / 2 - VerticalScroll.Value + MarginBuffer);

            if (branch.orientation == "L")
            {
                // For "L" the box grows leftward instead, so its right edge ends half a down-pipe
                // spacing right of the branch X.
                x = Convert.ToInt32(branch.x * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value + MarginBuffer - width + (THeaderOps.downPipeSpacing / 2f) * (GRID_SPACE_X * Zoom.Zoom));
            }


            e.FillRectangle(System.Drawing.Brushes.White, new Rectangle(x, y, width, height));

            e.DrawRectangle(System.Drawing.Pens.Black, new Rectangle(x, y, width, height));

            int startX = Convert.ToInt32(x + THeaderOps.smallRectWidth / 2f * GRID_SPACE_Y * Zoom.Zoom);
            int wellX;
            int wellY;
            int wellWidth;
            int wellHeight;
            // Wells are numbered from 1, each one spacing to the right of the previous. A well
            // starts at 80% of the box height and is half the box height tall, so it hangs below
            // the box by 30% of that height.
            for (int well = 1; well <= headerNumPipes; well++)
            {
                wellX = startX + Convert.ToInt32((well - 1) * THeaderOps.downPipeSpacing * GRID_SPACE_Y * Zoom.Zoom);
                wellY = Convert.ToInt32(y + height * 0.80);
                wellWidth = Convert.ToInt32(THeaderOps.smallRectWidth * GRID_SPACE_Y * Zoom.Zoom);
                wellHeight = height / 2;

                // The white fill covers the part of the box's bottom edge above the well, and only
                // the sides and bottom are then stroked, so the well reads as open into the box.
                e.FillRectangle(System.Drawing.Brushes.White, new Rectangle(wellX, wellY, wellWidth, wellHeight));

                e.DrawLine(System.Drawing.Pens.Black, new Point(wellX, y + height), new Point(wellX, wellY + wellHeight));
                e.DrawLine(System.Drawing.Pens.Black, new Point(wellX, wellY + wellHeight), new Point(wellX + wellWidth, wellY + wellHeight));
                e.DrawLine(System.Drawing.Pens.Black, new Point(wellX + wellWidth, y + height), new Point(wellX + wellWidth, wellY + wellHeight));
            }

            if (branch.headerIsPaired)
            {
                // A paired header is split by a vertical line at the box's horizontal center.
                e.DrawLine(System.Drawing.Pens.Black, new Point(x + width / 2, y), new Point(x + width / 2, y + height));
            }

            //BRANCH PRODUCT MODEL NUMBER TEXT
            RectangleF textFrame;
            textFrame = new RectangleF();
            string tempProductModel = TALVATOData.getHeaderCodeFromModel(branch.headerModel);
            SizeF stringSize = e.MeasureString(tempProductModel, BranchFont);
            textFrame.Width = stringSize.Width;
            textFrame.Height = e.MeasureString(tempProductModel, BranchFont).Height;
            //If there are two headers than we need to move branch point text to the right a bit
            if (branch.orientation == "R")
            {
                // For "R" the text's X matches the left edge of the default box.
                textFrame.Location = new PointF(branch.x * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value + MarginBuffer - (THeaderOps.downPipeSpacing / 2f) * (GRID_SPACE_X * Zoom.Zoom), branch.y * (GRID_SPACE_Y * Zoom.Zoom) - ((TImages.Branch_Thumb.Height) - 5) - VerticalScroll.Value + MarginBuffer + 5);
                e.DrawString(tempProductModel, BranchFont, System.Drawing.Brushes.Black, new PointF(textFrame.Left, textFrame.Top));

                if (branch.headerIsPaired)
                {
                    PointF tempPoint = textFrame.Location;
                    // For a paired header a second copy of the code is drawn half the box width to
                    // the right, over the second half.
                    textFrame.Location = new PointF(tempPoint.X + width / 2, textFrame.Location.Y);
                    e.DrawString(tempProductModel, BranchFont, System.Drawing.Brushes.Black, new PointF(textFrame.Left, textFrame.Top));
                }
            }
            else
            {
                // Any orientation other than "R", including "L", takes this branch; the X matches
                // the left edge of the "L" box.
                textFrame.Location = new PointF(branch.x * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value + MarginBuffer + (THeaderOps.downPipeSpacing / 2f) * (GRID_SPACE_X * Zoom.Zoom) - width, branch.y * (GRID_SPACE_Y * Zoom.Zoom) - ((TImages.Branch_Thumb.Height) - 5) - VerticalScroll.Value + MarginBuffer + 5);
                e.DrawString(tempProductModel, BranchFont, System.Drawing.Brushes.Black, new PointF(textFrame.Left, textFrame.Top));

                if (branch.headerIsPaired)
                {
                    PointF tempPoint = textFrame.Location;
                    textFrame.Location = new PointF(tempPoint.X + width / 2, textFrame.Location.Y);
                    e.DrawString(tempProductModel, BranchFont, System.Drawing.Brushes.Black, new PointF(textFrame.Left, textFrame.Top));
                }

            }
        }
    }
}
