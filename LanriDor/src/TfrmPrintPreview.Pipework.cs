/*
 * Draws one system's pipework diagram onto a DevExpress print page, and works out the page
 * rectangle and page counts for scaled drawings. printPipework finds the diagram's grid bounds,
 * picks one zoom per axis that fits the page, and then draws in layers: pipe lines, branches,
 * solenoid symbols, system units, pipe labels, oil-pipe lines, text items and an optional
 * information panel. Every drawing helper turns grid coordinates into page coordinates the same
 * way: subtract removeX/removeY, multiply by zoomx/zoomy and add xMargin/yMargin. When
 * printFromBranch is set, only the part downstream of that branch's parent pipe is collected and
 * drawn. findSolnoidUpstreamRecursive walks from a pipe through parent branches to the nearest
 * solenoid above it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraPrinting;

using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Design;


namespace LanriDor
{
    public partial class TfrmPrintPreview : System.Windows.Forms.Form
    {
        #region printing
        /// <summary>
        /// Both page counts start at 1, so the early return for principle drawings or with
        /// fit-to-page on always yields a single page of the given page size.
        /// </summary>
        internal RectangleF GetPrintingRectangle(VrfDrawing drawing, CreateAreaEventArgs e, SizeF pageSize, out int verticalPagesCount, out int horizontalPagesCount)
        {
            verticalPagesCount = 1;
            horizontalPagesCount = 1;

            // don't fit principle drawing

            if (drawing is PrincipleDrawing || this.PrintOptions.FitToPage)
                return new RectangleF(PointF.Empty, pageSize);

            // Only the scale path reaches this cast, and a PrincipleDrawing has already
            // returned, so any other drawing must be a MountingDrawing or the cast throws.
            var originalDrawingBounds = (RectangleF)DrawingBrick.GetDrawingBounds(drawing);
            // Builds the scale factor as 1000 times the system part's scale divided by the page
            // scale, then multiplies by 100/25.4 to turn millimetres into hundredths of an inch.
            // For example, Scale 1 and PageScale 50 give 20 × 3.937 ≈ 78.74 per drawing unit.
            // Bounds of 10 × 5 then become about 787.4 × 393.7.
            var result1m = (float)(1000d * ((MountingDrawing)drawing).SystemPart.Scale / this.PrintOptions.PageScale) * 100f / 25.4f;
            var newSize = new SizeF(originalDrawingBounds.Width * result1m, originalDrawingBounds.Height * result1m);
            var result = new RectangleF(PointF.Empty, newSize);

            // Rounds up so a partly filled page still counts as a page. A width of 787.4 on
            // 700-wide pages gives ceil(1.125) = 2 horizontal pages. Only a zero-sized drawing
            // gives zero pages.
            horizontalPagesCount = Convert.ToInt32(Math.Ceiling(newSize.Width / pageSize.Width));
            verticalPagesCount = Convert.ToInt32(Math.Ceiling(newSize.Height / pageSize.Height));

            return result;
        }

        #endregion printing.

        /// <summary>
        /// Draws the whole pipework page for one system. The order of the calls sets the layering:
        /// lines come first, symbols are painted over them with white masks, and labels, oil-pipe
        /// lines and text come last. Reads the printFromBranch and PrintOptions fields, and sets
        /// MainPrintFont for the helpers called later.
        /// </summary>
        public void printPipework(CreateAreaEventArgs e, TSystem system)
        {
            BrickGraphics gr = this.GetGraphics(e);

            // Runs before any bounds or positions are read. The solenoid labels below choose their
            // side from solenoid.neighbourInfo.suggestedPos().
            system.analyseObjectPlacement();
            // Page header text: a translated caption followed by the system name.
            string posCountInfo = string.Format("{0} - {1}", _sa.GetPrintTranslateString(492), system.SystemName);

            gr.Font = new Font("Arial", 9);
            // Right-aligns the header at the top edge: x is the page width minus the measured text
            // width.
            gr.DrawString(posCountInfo, Color.Black, new RectangleF(gr.ClientPageSize.Width - gr.MeasureString(posCountInfo).Width, 0.0F, gr.MeasureString(posCountInfo).Width, gr.MeasureString(posCountInfo).Height), BorderSide.None);

            // These four lists are filled only by getDownstreamFrom. Without printFromBranch they
            // stay empty, and the bounds and unit printing receive empty lists.
            ArrayList temp = new ArrayList();
            ArrayList branch_list = new ArrayList();
            ArrayList solenoid_list = new ArrayList();
            List<TPipe> pipeList = new List<TPipe>();

            // If the branch's parent is not a TPipe, nothing is collected, but the from-branch
            // drawing paths below still run with empty lists.
            if (printFromBranch != null)
            {
                if (printFromBranch.parentObject is TPipe)
                    getDownstreamFrom(temp, branch_list, solenoid_list, pipeList, printFromBranch.parentObject as TPipe, system);
            }

            // The +1 on both maxima gives the right-most and bottom-most grid cells room on the
            // page.
            float maxX = getMaxX(system, false, temp, branch_list, solenoid_list, pipeList) + 1;
            float maxY = getMaxY(system, false, temp, branch_list, solenoid_list, pipeList) + 1;
            float minX = getMinX(system, false, temp, branch_list, solenoid_list, pipeList); //system objects are not always on page 1
            float minY = getMinY(system, false, temp, branch_list, solenoid_list, pipeList); //system objects are not always on page 1
            // The extents in spacing units give the true aspect ratio of the diagram. The zoom
            // itself is computed per grid unit.
            Single width = (maxX - minX) * TDeclarations.diagramXSpacing;
            Single height = (maxY - minY) * TDeclarations.diagramYSpacing;
            Single ratio = width / height;
            // When the information panel shares the page, 400 units are kept free on the right.
            // This matches the width passed to DrawPipingInformationSamePage at the end.
            Single infoWidth = this.PrintOptions.InfoSeperatePage ? gr.ClientPageSize.Width : gr.ClientPageSize.Width - 400;
            Single infoHeight = gr.ClientPageSize.Height - 50;
            Single pageRatio = infoWidth / infoHeight;
            Single removeX = minX;
            Single removeY = minY;
            Single zoomx;
            Single zoomy;//zoom to fit the drawings into width=x inch
            // The axis whose aspect ratio is tighter sets the zoom, and the other axis follows
            // through the spacing ratio. With equal spacings, a 10 × 4 grid (ratio 2.5) on a 600 ×
            // 800 area (ratio 0.75) gives zoomx = zoomy = 600 / 10 = 60.
            if (ratio > pageRatio)
            {
                zoomx = infoWidth / (maxX - minX);
                zoomy = zoomx / TDeclarations.diagramXSpacing * TDeclarations.diagramYSpacing;
            }
            else
            {
                zoomy = infoHeight / (maxY - minY);
                zoomx = zoomy / TDeclarations.diagramYSpacing * TDeclarations.diagramXSpacing;
            }
            // Caps small diagrams. A grid 2 units wide on a 600 area would give 300, so both zooms
            // become 175 and the spacing ratio is no longer applied.
            if (zoomx > 175) //maximum
            {
                zoomx = 175;
                zoomy = 175;
            }

            // The font scales with the zoom: at the cap of 175 it is about 7.6 pt.
            this.MainPrintFont = new Font("Arial", zoomx / 23);

            // The margins are a tenth of a grid unit at the current zoom.
            Single xMargin = 0.1F * zoomx;
            Single yMargin = 0.1F * zoomy;

            // First pass, lines only. Pipe labels are drawn in a second pass after the units so
            // they sit on top.
            printPipeLines(e, system, pipeList, zoomx, zoomy, removeX, removeY, xMargin, yMargin, true);
            if (printFromBranch == null)
            {
                for (Int32 pos = 0; pos < system.Branches.Count; pos++)
                {
                    if (system.Branches[pos] is TBranchImageLocation)
                    {
                        TBranchImageLocation branch = (TBranchImageLocation)system.Branches[pos];
                        // Multiplying by the spacing and dividing by it again cancels out, so x is
                        // the branch's grid X minus removeX. printBranch applies zoom and margin
                        // itself.
                        Single x = ((branch.XPos * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing)) - removeX;
                        Single y = ((branch.YPos * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing)) - removeY;
                        printBranch(x, y, e, 1, zoomx, zoomy, branch, xMargin, yMargin);
                    }
                }
            }
            else
            {
                // Every entry of branch_list is cast to TBranchImageLocation without a type check,
                // so getDownstreamFrom must add only that type.
                for (Int32 pos = 0; pos < branch_list.Count; pos++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branch_list[pos];
                    Single x = ((branch.XPos * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing)) - removeX;
                    Single y = ((branch.YPos * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing)) - removeY;
                    printBranch(x, y, e, 1, zoomx, zoomy, branch, xMargin, yMargin);
                }
            }
            if (printFromBranch == null)
            {
                for (Int32 pos = 0; pos < system.DrawingObjects.Count; pos++)
                {
                    if (system.DrawingObjects[pos] is TSolenoid)
                    {
                        #region print Solenoids

                        var solenoid = (TSolenoid)system.DrawingObjects[pos];
                        // The symbol is 0.15 grid units wide. x centres it on the solenoid's X,
                        // and y lifts it by a third of its width.
                        Single symWidth = 0.15F * zoomx;
                        Single x = (xMargin + (solenoid.XPos * zoomx)) - (symWidth / 2) - removeX * zoomx;
                        Single y = yMargin + (solenoid.YPos) * zoomy - removeY * zoomy - (symWidth / 3);
                        // kUpstre is the bitmap's height-to-width ratio, so the masking rectangle
                        // keeps the aspect ratio of the image that is drawn. Composite solenoids
                        // use the second bitmap.
                        Single kUpstre;
                        if (solenoid.DataObject.IsComposite)
                            kUpstre = Convert.ToSingle(TDXFPrinter.SVK_2_BMP.Height) / Convert.ToSingle(TDXFPrinter.SVK_2_BMP.Width);
                        else
                            kUpstre = Convert.ToSingle(TDXFPrinter.SVK_BMP.Height) / Convert.ToSingle(TDXFPrinter.SVK_BMP.Width);
                        Single factor = 1;
                        Single heightUpstre = symWidth * factor * kUpstre;
                        // The white rectangle covers the pipe lines drawn in the first pass, so
                        // the line does not show through the symbol.
                        gr.DrawRect(new RectangleF(x, y, symWidth * factor, heightUpstre), BorderSide.None, Color.White, Color.White);
                        gr.BackColor = Color.Transparent;
                        if (solenoid.DataObject.IsComposite)
                            printImage(e, TDXFPrinter.SVK_2_BMP, x, y, symWidth, false);
                        else
                            printImage(e, TDXFPrinter.SVK_BMP, x, y, symWidth, false);
                        #endregion print Solenoids

                        string partString;

                        // A composite solenoid's model text is prefixed with "2x ".
                        if (solenoid.DataObject.IsComposite)
                            partString = "2x " + this._sa.TALVATOData.getSVKModelShort(solenoid);
                        else
                            partString = this._sa.TALVATOData.getSVKModelShort(solenoid);

                        Single textWidth = gr.MeasureString(partString).Width;
                        Single textHeight = gr.MeasureString(partString).Height;

                        // Places the boxed label by the suggested neighbour position. Above puts
                        // it 1.2 text heights over the symbol's top. Below puts it 1.3 text
                        // heights lower. Otherwise it goes 1 unit right of the symbol, half a text
                        // height down. With a text height of 14, the above offset is round(16.8) =
                        // 17.
                        if (TNeighbourInfo.ePlacement.eToAbove == solenoid.neighbourInfo.suggestedPos())
                        {
                            gr.DrawString(partString, Color.Black, new RectangleF(x + symWidth / 2 - textWidth / 2, y - Convert.ToInt32(Math.Round(textHeight * 1.2)), textWidth + 1, textHeight),
                                BorderSide.All);
                        }
                        else if (TNeighbourInfo.ePlacement.eToBelow == solenoid.neighbourInfo.suggestedPos())
                        {
                            gr.DrawString(partString, Color.Black, new RectangleF(x + symWidth / 2 - textWidth / 2, y + (Convert.ToInt32(Math.Round(textHeight * 1.3))), textWidth + 1, textHeight),
                                BorderSide.All);
                        }
                        else
                        {
                            gr.DrawString(partString, Color.Black, new RectangleF(x + symWidth + 1, y + Convert.ToInt32(Math.Round(textHeight / 2f)), textWidth + 1, textHeight), BorderSide.All);
                        }
                    }
                }
            }
            else
            {
                // The downstream-only variant differs from the full one: y is not lifted by a
                // third of the width, different colour arguments are passed to DrawRect, and no
                // model label is drawn.
                for (Int32 pos = 0; pos < solenoid_list.Count; pos++)
                {
                    var solenoid = (TSolenoid)solenoid_list[pos];
                    Single symWidth = 0.15F * zoomx;
                    Single x = (xMargin + (solenoid.XPos * zoomx)) - (symWidth / 2) - removeX * zoomx;
                    Single y = yMargin + (solenoid.YPos) * zoomy - removeY * zoomy;
                    Single kUpstre;
                    if (solenoid.DataObject.IsComposite)
                        kUpstre = Convert.ToSingle(TDXFPrinter.SVK_2_BMP.Height) / Convert.ToSingle(TDXFPrinter.SVK_2_BMP.Width);
                    else
                        kUpstre = Convert.ToSingle(TDXFPrinter.SVK_BMP.Height) / Convert.ToSingle(TDXFPrinter.SVK_BMP.Width);
                    Single factor = 1;
                    Single heightUpstre = symWidth * factor * kUpstre;
                    gr.DrawRect(new RectangleF(x, y, symWidth * factor, heightUpstre), BorderSide.None, Color.Red, Color.White);
                    gr.BackColor = Color.Transparent;
                    if (solenoid.DataObject.IsComposite)
                        printImage(e, TDXFPrinter.SVK_2_BMP, x, y, symWidth, false);
                    else
                        printImage(e, TDXFPrinter.SVK_BMP, x, y, symWidth, false);
                }
            }

            // Units are drawn after the solenoids and before the labels. The bounds and the
            // downstream list are passed along so the units use the same layout.
            this.PrintSystemUnits(e, zoomx, zoomy, false, false, xMargin, yMargin, removeX, removeY, temp, minX, maxX, minY, maxY, system, false);

            // Second pass: labels only, one per pipe, on its last segment.
            this.printPipeLines(e, system, pipeList, zoomx, zoomy, removeX, removeY, xMargin, yMargin, false);

            // These start values are overwritten for each row before use.
            Single minOutdoorX = 10000;
            Single maxOutdoorX = -100;
            Single outdoorLineY = 0;
            var outdoorsByRow = new Dictionary<Single, List<TOutdoor>>();
            // The oil-pipe drawing happens only when the system has an oil pipe length.
            if (system.OilPipeLength.HasValue)
            {
                Single lineX1, lineY1, lineX2, lineY2;
                for (Int32 pos = 0; pos < system.OutdoorUnits.Count; pos++)
                {
                    // The first outdoor unit is always included. The others are included only when
                    // they have a parent object.
                    if (pos == 0 || ((TOutdoor)system.OutdoorUnits[pos]).parentObject != null)
                    {
                        TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[pos];
                        // Short stubs are drawn at the floored X plus 0.55. The stub runs from
                        // YPos + 0.1 to YPos + 0.225, down to the row line.
                        Single outdoorX = (Single)Math.Floor((double)outdoor.XPos);
                        List<TOutdoor> outdoorList;
                        // Rows are grouped by exact float YPos, so units need identical Y values
                        // to share a row line.
                        if (!outdoorsByRow.TryGetValue(outdoor.YPos, out outdoorList))
                        {
                            outdoorList = new List<TOutdoor>();
                            outdoorsByRow.Add(outdoor.YPos, outdoorList);
                        }
                        outdoorList.Add(outdoor);
                        outdoorLineY = outdoor.YPos - 0.5f;
                        lineX1 = xMargin + (outdoorX + 0.5f + 0.05f) * TDeclarations.diagramXSpacing / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
                        lineY1 = yMargin + (outdoorLineY + 0.6f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                        lineX2 = lineX1;
                        lineY2 = yMargin + (outdoorLineY + 0.725f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                        lineX1 = lineX1 - (removeX * zoomx);
                        lineY1 = lineY1 - (removeY * zoomy);
                        lineX2 = lineX2 - (removeX * zoomx);
                        lineY2 = lineY2 - (removeY * zoomy);
                        DrawLine(e, new PointF(lineX1, lineY1), new PointF(lineX2, lineY2), Color.Gray, 0.5F);
                    }
                }

                // Collects each row's left and right end so the rows can be joined afterwards.
                var rowEnds = new List<PointF>();
                foreach (KeyValuePair<Single, List<TOutdoor>> outdoorRow in outdoorsByRow)
                {
                    // Row ends use the unfloored XPos plus 0.05. The stubs above use the floored
                    // XPos plus 0.55, so the two line up only when the fractional part of XPos is
                    // 0.5.
                    minOutdoorX = outdoorRow.Value.Min(outdoor => outdoor.XPos);
                    maxOutdoorX = outdoorRow.Value.Max(outdoor => outdoor.XPos);
                    outdoorLineY = outdoorRow.Value.First().YPos - 0.5f;
                    rowEnds.AddRange(new PointF[] { new PointF(minOutdoorX, outdoorLineY), new PointF(maxOutdoorX, outdoorLineY) });
                    lineX1 = xMargin + (minOutdoorX + 0.05f) * TDeclarations.diagramXSpacing / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
                    lineY1 = yMargin + (outdoorLineY + 0.725f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                    lineX2 = xMargin + (maxOutdoorX + 0.05f) * TDeclarations.diagramXSpacing / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
                    lineY2 = yMargin + (outdoorLineY + 0.725f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                    lineX1 = lineX1 - (removeX * zoomx);
                    lineY1 = lineY1 - (removeY * zoomy);
                    lineX2 = lineX2 - (removeX * zoomx);
                    lineY2 = lineY2 - (removeY * zoomy);
                    DrawLine(e, new PointF(lineX1, lineY1), new PointF(lineX2, lineY2), Color.Gray, 0.5F);

                    // Each row gets its own label, placed half an "X" width right of the line
                    // start and one "X" height above it.
                    string oilPipeText = _sa.translateString(697) + " " + TPipe.ConvertPipeDiameter(6.35f, true);
                    DrawString(e, oilPipeText, Color.Black,
                        new RectangleF(lineX1 + gr.MeasureString("X").Width / 2,
                                       lineY1 - gr.MeasureString("X").Height,
                                       gr.MeasureString(oilPipeText).Width,
                                       gr.MeasureString(oilPipeText).Height), BorderSide.None);
                }

                // After sorting by X, points 1–2, 3–4 and so on are joined: each row's right end
                // connects to the next row's left end. For rows spanning 0..3 and 5..8, the sorted
                // list is [0,3,5,8] and only 3 → 5 is joined. With one row there are two points
                // and no joint.
                rowEnds.Sort((point1, point2) => point1.X.CompareTo(point2.X));
                for (Int32 pos = 1; pos < rowEnds.Count - 1; pos += 2)
                {
                    lineX1 = xMargin + (rowEnds[pos].X + 0.05f) * TDeclarations.diagramXSpacing / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
                    lineY1 = yMargin + (rowEnds[pos].Y + 0.725f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                    lineX2 = xMargin + (rowEnds[pos + 1].X + 0.05f) * TDeclarations.diagramXSpacing / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
                    lineY2 = yMargin + (rowEnds[pos + 1].Y + 0.725f) * TDeclarations.diagramYSpacing / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
                    lineX1 = lineX1 - (removeX * zoomx);
                    lineY1 = lineY1 - (removeY * zoomy);
                    lineX2 = lineX2 - (removeX * zoomx);
                    lineY2 = lineY2 - (removeY * zoomy);
                    // The joint is an L shape: vertical at the first end's X down to the second
                    // row's Y, then horizontal to the second end.
                    DrawLine(e, new PointF(lineX1, lineY1), new PointF(lineX1, lineY2), Color.Gray, 0.5F);
                    DrawLine(e, new PointF(lineX1, lineY2), new PointF(lineX2, lineY2), Color.Gray, 0.5F);
                }
            }

            this.printTextItems(e, zoomx, zoomy, false, false, xMargin, yMargin, system);

            // Same-page information only; the 400 matches the width kept free in infoWidth.
            if (!PrintOptions.InfoSeperatePage)
            {
                this.DrawPipingInformationSamePage(e, 400, system);
            }
        }

        /// <summary>
        /// Draws either the segments of every pipe or each pipe's label, depending on pPrintLines.
        /// It is called twice from printPipework, once per mode.
        /// </summary>
        private void printPipeLines(CreateAreaEventArgs e, TSystem system, List<TPipe> pipeList, Single zoomx, Single zoomy, Single removeX, Single removeY, Single xMargin, Single yMargin, Boolean pPrintLines)
        {
            for (Int32 pos = 0; pos < system.Pipes.Count; pos++)
            {
                TPipe currPipe = (TPipe)system.Pipes[pos];
                // Pipes downstream of a header are skipped unless they are also downstream of a
                // solenoid valve.
                if (currPipe.isDownstreamOfHeader && !(currPipe.downStreamOfSVK))
                    continue;

                Boolean isPipeFromHeader = false;
                Boolean isStraightPipeFromHeader = false;
                // Header flags change where the vertical label goes. A pipe from a header counts
                // as straight when it has exactly one segment.
                if (currPipe.parentObject is TBranchImageLocation)
                {
                    if (((TBranchImageLocation)(currPipe.parentObject)).isHeader)
                    {
                        isPipeFromHeader = true;
                        isStraightPipeFromHeader = currPipe.PipeLines.Count == 1;
                        Console.WriteLine("Count = " + currPipe.PipeLines.Count);
                    }
                }

                for (Int32 j = 0; j < currPipe.PipeLines.Count; j++)
                {
                    TPipeLine currPipeLine = (TPipeLine)currPipe.PipeLines[j];
                    if (pPrintLines)
                        printPipeLine(currPipe, currPipeLine, zoomx, zoomy, removeX, removeY, xMargin, yMargin, e, system);
                    else
                    {
                        // Only the last segment of a pipe gets the label, so each pipe is labelled
                        // once.
                        if (j == currPipe.PipeLines.Count - 1)
                        {
                            printPipeLineLabels(currPipe, currPipeLine, zoomx, zoomy, removeX, removeY, xMargin, yMargin, e, system, isPipeFromHeader, isStraightPipeFromHeader);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one pipe segment in black, then any valve symbols at its midpoint. Each symbol
        /// sits on a white square that hides the line under it.
        /// </summary>
        private void printPipeLine(TPipe currPipe, TPipeLine currPipeLine, Single zoomx, Single zoomy, Single removeX, Single removeY, Single xMargin, Single yMargin, CreateAreaEventArgs e, TSystem system)
        {
            BrickGraphics gr = this.GetGraphics(e);

            // Grid-to-page conversion; the spacing factors cancel, leaving margin + (coordinate −
            // remove) × zoom.
            Single x1 = xMargin + (currPipeLine.PipeStart.X * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
            Single y1 = yMargin + (currPipeLine.PipeStart.Y * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
            Single x2 = xMargin + (currPipeLine.PipeEnd.X * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
            Single y2 = yMargin + (currPipeLine.PipeEnd.Y * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
            x1 = x1 - (removeX * zoomx);
            y1 = y1 - (removeY * zoomy);
            x2 = x2 - (removeX * zoomx);
            y2 = y2 - (removeY * zoomy);


            DrawLine(e, new PointF(x1, y1), new PointF(x2, y2), Color.Black, 0.5F);

            gr.Font =MainPrintFont;

            // The ball valve is a square 0.06 grid units wide (height also scaled by zoomx)
            // centred on the midpoint, with both diagonals drawn. Vertical segments add the top
            // and bottom edges, and horizontal segments add the left and right edges.
            if (currPipeLine.ball_valve)
            {
                // A segment counts as vertical only when the page X values are exactly equal.
                // Every other segment is treated as horizontal.
                if (x1 == x2)
                {
                    Single pos;
                    if (currPipeLine.PipeStart.Y < currPipeLine.PipeEnd.Y)
                        pos = currPipeLine.PipeStart.Y + (((currPipeLine.PipeEnd.Y - currPipeLine.PipeStart.Y) / 2));
                    else
                        pos = currPipeLine.PipeEnd.Y + (((currPipeLine.PipeStart.Y - currPipeLine.PipeEnd.Y) / 2));
                    // When a segment has both valves, the ball valve moves 0.05 grid units up and
                    // the other valve moves 0.05 down, so they do not overlap.
                    if (currPipeLine.rap_valve)
                        pos = pos - 0.05F;

                    pos = pos - removeY;
                    gr.DrawRect(new RectangleF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.03F * zoomx,
                                               (yMargin + (pos * zoomy)) - 0.03F * zoomy,
                                               0.06F * (zoomx),
                                               0.06F * (zoomx)), BorderSide.None, Color.White, Color.White);
                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) - 0.03F * zoomy),
                                                new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) + 0.03F * zoomy), Color.Black, 0.5F);


                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.03F * zoomx,
                        (yMargin + (pos * zoomy)) + 0.03F * zoomy),
                        new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.03F * zoomx,
                        (yMargin + (pos * zoomy)) - 0.03F * zoomy), Color.Black, 0.5F);

                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) - 0.03F * zoomy),
                                                new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) - 0.03F * zoomy), Color.Black, 0.5F);

                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) + 0.03F * zoomy),
                                                new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.03F * zoomx,
                                                (yMargin + (pos * zoomy)) + 0.03F * zoomy), Color.Black, 0.5F);
                }
                else
                {
                    Single pos;
                    if (currPipeLine.PipeStart.X < currPipeLine.PipeEnd.X)
                        pos = currPipeLine.PipeStart.X + (((currPipeLine.PipeEnd.X - currPipeLine.PipeStart.X) / 2));
                    else
                        pos = currPipeLine.PipeEnd.X + (((currPipeLine.PipeStart.X - currPipeLine.PipeEnd.X) / 2));

                    pos = pos - removeX;
                    gr.DrawRect(new RectangleF((xMargin + pos * zoomx) - 0.03F * zoomx,
                                               (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) - 0.03F * zoomy,
                                               0.06F * (zoomx),
                                               0.06F * (zoomx)), BorderSide.None, Color.White, Color.White);
                    DrawLine(e, new PointF((xMargin + pos * zoomx) - 0.03F * zoomx,
                                                (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) + 0.03F * zoomy),
                                                new PointF((xMargin + pos * zoomx) + 0.03F * zoomx,
                                                (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) - 0.03F * zoomy), Color.Black, 0.5F);


                    DrawLine(e, new PointF((xMargin + pos * zoomx) - 0.03F * zoomx,
                                                (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) - 0.03F * zoomy),
                                                new PointF((xMargin + pos * zoomx) + 0.03F * zoomx,
                                                (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) + 0.03F * zoomy), Color.Black, 0.5F);

                    DrawLine(e, new PointF((xMargin + pos * zoomx) - 0.03F * zoomx,
                        (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) - 0.03F * zoomy),
                        new PointF((xMargin + pos * zoomx) - 0.03F * zoomx,
                        (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) + 0.03F * zoomy), Color.Black, 0.5F);

                    DrawLine(e, new PointF((xMargin + pos * zoomx) + 0.03F * zoomx,
                        (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) - 0.03F * zoomy),
                        new PointF((xMargin + pos * zoomx) + 0.03F * zoomx,
                        (yMargin + (currPipeLine.PipeStart.Y - removeY) * zoomy) + 0.03F * zoomy), Color.Black, 0.5F);
                }
            }

            // This second valve is drawn only on vertical segments; horizontal ones get no symbol.
            if (currPipeLine.rap_valve)
            {
                if (x1 == x2)
                {
                    Single pos;
                    if (currPipeLine.PipeStart.Y < currPipeLine.PipeEnd.Y)
                        pos = currPipeLine.PipeStart.Y + (((currPipeLine.PipeEnd.Y - currPipeLine.PipeStart.Y) / 2));
                    else
                        pos = currPipeLine.PipeEnd.Y + (((currPipeLine.PipeStart.Y - currPipeLine.PipeEnd.Y) / 2));
                    if (currPipeLine.ball_valve)
                        pos = pos + 0.05F;

                    pos = pos - removeY;
                    // The radius is sqrt(0.0008) ≈ 0.0283 grid units. The cross arms reach ±0.02
                    // on both axes, and 0.02 × √2 ≈ 0.0283, so the arm ends touch the circle.
                    gr.DrawRect(new RectangleF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - Convert.ToSingle(Math.Sqrt(0.0008F) * zoomx),
                               yMargin + (pos * zoomy) - Convert.ToSingle(Math.Sqrt(0.0008F) * zoomy),
                               Convert.ToSingle(Math.Sqrt(0.0008F) * zoomx) * 2,
                               Convert.ToSingle(Math.Sqrt(0.0008F) * zoomx) * 2), BorderSide.None, Color.White, Color.White);
                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.02F * zoomx,
                                                (yMargin + (pos * zoomy)) - 0.02F * zoomy),
                                                new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.02F * zoomx,
                                                (yMargin + (pos * zoomy)) + 0.02F * zoomy), Color.Black, 0.5F);
                    DrawLine(e, new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) - 0.02F * zoomx,
                                                (yMargin + (pos * zoomy)) + 0.02F * zoomy),
                                                new PointF((xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx) + 0.02F * zoomx,
                                                (yMargin + (pos * zoomy)) - 0.02F * zoomy), Color.Black, 0.5F);
                    // A full circle, from 0 to 2π, around the midpoint.
                    DrawArc(e, xMargin + (currPipeLine.PipeStart.X - removeX) * zoomx,
                              yMargin + (pos * zoomy),
                              Convert.ToSingle(Math.Sqrt(0.0008F) * zoomx), 0, Math.PI * 2);

                }

            }
        }



        /// <summary>
        /// Writes the size code and the length to one decimal, e.g. "code[12.5 m]", at the
        /// segment's midpoint. Vertical segments put the text to the right of the line; horizontal
        /// ones centre it just below.
        /// </summary>
        private void printPipeLineLabels(TPipe currPipe, TPipeLine currPipeLine, Single zoomx, Single zoomy, Single removeX, Single removeY, Single xMargin, Single yMargin, CreateAreaEventArgs e, TSystem system, bool isPipeFromHeader, bool isStraightPipeFromHeader)
        {
            BrickGraphics gr = this.GetGraphics(e);

            Single x1 = xMargin + (currPipeLine.PipeStart.X * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
            Single y1 = yMargin + (currPipeLine.PipeStart.Y * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
            Single x2 = xMargin + (currPipeLine.PipeEnd.X * TDeclarations.diagramXSpacing) / System.Convert.ToSingle(TDeclarations.diagramXSpacing) * zoomx;
            Single y2 = yMargin + (currPipeLine.PipeEnd.Y * TDeclarations.diagramYSpacing) / System.Convert.ToSingle(TDeclarations.diagramYSpacing) * zoomy;
            x1 = x1 - (removeX * zoomx);
            y1 = y1 - (removeY * zoomy);
            x2 = x2 - (removeX * zoomx);
            y2 = y2 - (removeY * zoomy);

            gr.Font = MainPrintFont;
            string airpath = "";
            // Whether the pipe is a three-way pipe changes the size code returned for the label.
            bool pipe3Way = system.isPipe3Way(currPipe);
            airpath = this._sa.TALVATOData.getPipeSizeCode(Convert.ToInt32(currPipe.pipeSizeID), pipe3Way) + "[" + currPipe.pipeLength.ToString("0.0") + " m]";



            var y_value = y2 > y1 ? y1 + ((y2 - y1) / 2) : y2 + ((y1 - y2) / 2);
            var x_value = x2 > x1 ? x1 + ((x2 - x1) / 2) : x2 + ((x1 - x2) / 2);

            if (x1 == x2)
            {
                // Labels of vertical header pipes are moved down. A straight one goes 4 page units
                // below the midpoint; otherwise the label goes 6 units below the upper end. These
                // offsets are in page units and do not scale with the zoom.
                if (isPipeFromHeader)
                {
                    if (isStraightPipeFromHeader)
                        y_value = y_value + 4f;
                    else
                        y_value = Math.Min(y1, y2) + 6;
                }
                DrawString(e, airpath, Color.Black,
                    new RectangleF(x_value + (0 * zoomx),
                                               y_value,
                                               gr.MeasureString(airpath).Width, gr.MeasureString(airpath).Height), BorderSide.None);
            }
            else
            {
                // Lowers horizontal labels by 0.01 grid units so the text clears the line.
                y_value += 0.01f * zoomy;
                DrawString(e, airpath, Color.Black,
                                                      new RectangleF(x_value - gr.MeasureString(airpath).Width / 2,
                                                                 y_value,
                                                                 gr.MeasureString(airpath).Width,
                                                                 gr.MeasureString(airpath).Height),
                                                      BorderSide.None);
            }
        }

        /// <summary>
        /// Returns the nearest solenoid above a pipe, or null. If the pipe's parent is a solenoid,
        /// that solenoid is returned. If the parent is one of the system's branches, the search
        /// continues with that branch's parent pipe.
        /// </summary>
        private TSolenoid findSolnoidUpstreamRecursive(TPipe currPipe, TSystem system)
        {
            if (currPipe != null)
            {
                if (currPipe.parentObject is TSolenoid)
                {
                    return (TSolenoid)currPipe.parentObject;
                }

                // Each entry of system.Branches is cast without a type check, so all must be
                // TBranchImageLocation. A branch whose parent is not a TPipe passes null, which
                // ends that path with null.
                for (Int32 j = 0; j < system.Branches.Count; j++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)system.Branches[j];
                    if (currPipe.parentObject == branch)
                    {
                        var upstreamElement = findSolnoidUpstreamRecursive(branch.parentObject as TPipe, system);
                        if (upstreamElement is TSolenoid)
                            return upstreamElement as TSolenoid;
                    }
                }
            }
            return null;
        }
    }
}
