/*
 * Draws pieces of a print preview with DevExpress brick graphics: controller symbols and captions
 * for the project wiring overview, and a per-system wiring diagram scaled to fit the page. Each
 * method gets the BrickGraphics for the CreateAreaEventArgs and places bricks at page coordinates,
 * most of them centring text on a fixed x near 100 by subtracting half its measured width.
 * printCommsAdaptor hands each link child to printProjectSystemControllersAndSystems, sharing the
 * running y offset and page number by ref, and can break the page between two links.
 * printWiringDiagram derives one spacing from the system's node extents and the free page area,
 * then passes that spacing, margins and shift to the wire, unit, controller, branch and text
 * printers so they all share one coordinate mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using Vrf.Dxf;
using ValnoVo;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LanriDor.Classes;

namespace LanriDor
{
    public partial class TfrmPrintPreview : Form
    {

        #region PRINT CONTROLLER

        /// <summary>
        /// Draws the integration controller image with two stacked captions above it: the
        /// translated type string on top and the part model directly beneath it.
        /// </summary>
        private void printWebController(CreateAreaEventArgs e, float y, TCCNode controllerNode)
        {
            var graphics = GetGraphics(e);

            this.printImage(e, TDXFPrinter.INT_CON, 100, y, 16);

            string typeString = PP_translator.getString(801);
            string modelName = controllerNode.ccData.partModel;

            // Both captions are centred on x = 108; a string 40 units wide starts at 88. The type
            // caption's top is one text height above the model caption, so the two stack without
            // overlapping.
            graphics.DrawString(typeString, Color.Black, new RectangleF(100 - graphics.MeasureString(typeString).Width / 2 + 8, y - 12 - graphics.MeasureString(typeString).Height, graphics.MeasureString(typeString).Width, graphics.MeasureString(typeString).Height), BorderSide.None);
            graphics.DrawString(modelName, Color.Black, new RectangleF(100 - graphics.MeasureString(modelName).Width / 2 + 8, y - 12, graphics.MeasureString(modelName).Width, graphics.MeasureString(modelName).Height), BorderSide.None);
        }

        /// <summary>
        /// Draws a 15 by 15 marker at x 100 with a red border colour, and its translated caption.
        /// </summary>
        private void printSeriesParallelOutdoorController(CreateAreaEventArgs e, float y)
        {
            var graphics = GetGraphics(e);

            graphics.DrawRect(new RectangleF(100, y, 15, 15), BorderSide.All, Color.White, Color.Red);
            // The caption is centred on x 107, about the middle of the 15-unit square, and starts
            // 10 units above the square's top edge.
            graphics.DrawString(PP_translator.getString(220), Color.Black, new RectangleF(100 - graphics.MeasureString(PP_translator.getString(220)).Width / 2 + 7, y - 10, graphics.MeasureString(PP_translator.getString(220)).Width, graphics.MeasureString(PP_translator.getString(220)).Height), BorderSide.None);
        }

        /// <summary>
        /// Same layout as the outdoor variant, but with a purple border colour and a different
        /// translated caption.
        /// </summary>
        private void printSeriesParallelIndoorController(CreateAreaEventArgs e, float y)
        {
            var graphics = GetGraphics(e);

            graphics.DrawRect(new RectangleF(100, y, 15, 15), BorderSide.All, Color.White, Color.Purple);
            graphics.DrawString(PP_translator.getString(518), Color.Black, new RectangleF(100 - graphics.MeasureString(PP_translator.getString(518)).Width / 2 + 7, y - 10, graphics.MeasureString(PP_translator.getString(518)).Width, graphics.MeasureString(PP_translator.getString(518)).Height), BorderSide.None);
        }

        private void printLONWorksController(CreateAreaEventArgs e, float y, int pCount, TCCNode controllerNode)
        {
            var graphics = GetGraphics(e);

            var typeString = PP_translator.getString(219);
            // The multiplier is shown only for more than one controller; pCount 3 gives the
            // caption suffix " (x3)", while 0 or 1 leaves the plain caption.
            if (pCount > 1)
            {
                typeString += " (x" + pCount + ")";
            }
            
            this.printImage(e, TDXFPrinter.LONWORKS, 86.5f, y + 6, 30, true);

            graphics.DrawString(typeString, Color.Black, new RectangleF(100 - graphics.MeasureString(typeString).Width / 2 + 7, y - 10, graphics.MeasureString(typeString).Width, graphics.MeasureString(typeString).Height), BorderSide.None);
        }

        /// <summary>
        /// Draws a blue-bordered marker with the adaptor type and model, then prints the systems
        /// reached through its LINK children. Returns true when any nested print reports a system
        /// printed on the page. y and pageNo are advanced in place by the nested calls and by any
        /// page break taken here.
        /// </summary>
        private bool printCommsAdaptor(CreateAreaEventArgs e, TCCNode commsAdaptor, ref float y, ref int pageNo, List<TCCNode> systemPageBreakers, bool printRS485)
        {
            bool systemPrintedOnPage = false;

            var graphics = GetGraphics(e);

            graphics.DrawRect(new RectangleF(100, y + 10, 15, 15), BorderSide.All, Color.White, Color.Blue);

            // The PM adaptor type gets its own caption; every other type uses the generic comms
            // adaptor caption. Both sit one "X" height above the model line.
            if (commsAdaptor.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_PM)
            {
                graphics.DrawString(PP_translator.getString(688), Color.Black, new RectangleF(100 - graphics.MeasureString(PP_translator.getString(688)).Width / 2 + 7, y - graphics.MeasureString("X").Height, graphics.MeasureString(PP_translator.getString(688)).Width, graphics.MeasureString(PP_translator.getString(688)).Height), BorderSide.None);
            }
            else
            {
                graphics.DrawString(PP_translator.getString(218), Color.Black, new RectangleF(100 - graphics.MeasureString(PP_translator.getString(218)).Width / 2 + 7, y - graphics.MeasureString("X").Height, graphics.MeasureString(PP_translator.getString(218)).Width, graphics.MeasureString(PP_translator.getString(218)).Height), BorderSide.None);
            }

            var modelName = commsAdaptor.ccData.partModel;

            graphics.DrawString(modelName, Color.Black, new RectangleF(100 - graphics.MeasureString(modelName).Width / 2 + 7, y, graphics.MeasureString(modelName).Width, graphics.MeasureString(modelName).Height), BorderSide.None);

            TCCNode commsLink1 = null;
            TCCNode commsLink2 = null;
            // Only LINK children are kept: the first one found becomes commsLink1, and every later
            // one overwrites commsLink2, so commsLink2 ends as the last LINK found.
            foreach (var c in commsAdaptor.Nodes)
            {
                if (c is TCCNode && ((TCCNode)c).ccData.CCType == TCCData.eCCType.LINK)
                {
                    if (commsLink1 == null)
                    {
                        commsLink1 = c as TCCNode;
                    }
                    else
                    {
                        commsLink2 = c as TCCNode;
                    }
                }
            }

            if (commsLink1 != null)
            {
                // The two calls for the first link differ only in the eighth argument, which is
                // true only when a second link exists.
                if (commsLink2 != null)
                {
                    if (printProjectSystemControllersAndSystems(e, ref y, commsLink1, false, systemPageBreakers, ref pageNo, printRS485, true, true, false, true))
                    {
                        systemPrintedOnPage = true;
                    }
                }
                else
                {
                    if (printProjectSystemControllersAndSystems(e, ref y, commsLink1, false, systemPageBreakers, ref pageNo, printRS485, false, true, false, true))
                    {
                        systemPrintedOnPage = true;
                    }
                }
            }

            if (commsLink2 != null)
            {
                // When the second link starts a new page, the connectors are finished on the
                // current page, the page is broken and framed, pageNo is incremented and y is
                // reset to the top margin. The connectors are then drawn again on the new page; y
                // must be reset before that second call so they start at the top.
                if (this.isFirstSystemPageBreaker(systemPageBreakers, commsLink2, true))
                {
                    printProjectWiringConnectors(e, ref y, printRS485, true, false, true);
                    pageBreak(e);
                    DrawPageBorderWiringDiagramNextPages(e);
                    pageNo++;
                    y = pageBreakTopMargin;
                    printProjectWiringConnectors(e, ref y, printRS485, true, false, false);
                }

                // The second link is printed with the fourth argument true and the eighth false,
                // unlike the first link.
                if(printProjectSystemControllersAndSystems(e, ref y, commsLink2, true, systemPageBreakers, ref pageNo, printRS485, false, true, false, true))
                {
                    systemPrintedOnPage = true;
                }
            }

            // With no link children nothing below advances y, so half a system height is added
            // here to keep the next item from overlapping this adaptor.
            if (commsLink1 == null && commsLink2 == null)
            {
                y += projectWiringSystemHeight / 2f;
            }            

            return systemPrintedOnPage;
        }

        /// <summary>
        /// Draws the emergency stop symbol: a square of side 20 whose top-left corner is (x + 15, y
        /// + 7), a red circle inside it, a lead from the square's right edge to x = 100, and a
        /// caption below.
        /// </summary>
        private void printEmergencyStop(CreateAreaEventArgs e, float x, float y)
        {
            var graphics = GetGraphics(e);

            var offsetTermX = x + 15;
            var offsetTermY = y + 17 - 10;
            int sideLength = 20;
            //square
            graphics.DrawLine(new PointF(offsetTermX, offsetTermY), new PointF(offsetTermX + sideLength, offsetTermY), Color.Black, 0.5f);
            graphics.DrawLine(new PointF(offsetTermX + sideLength, offsetTermY), new PointF(offsetTermX + sideLength, offsetTermY + sideLength), Color.Black, 0.5f);

            graphics.DrawLine(new PointF(offsetTermX, offsetTermY + sideLength), new PointF(offsetTermX + sideLength, offsetTermY + sideLength), Color.Black, 0.5f);
            graphics.DrawLine(new PointF(offsetTermX, offsetTermY + sideLength), new PointF(offsetTermX, offsetTermY), Color.Black, 0.5f);
            //circle
            this.DrawArc(e, (x + 15 + (sideLength / 2)), (y + 17), 7, 0, 6.2831853, Color.Red);
            graphics.DrawLine(new PointF(x + 15 + sideLength, y + 17), new PointF(100, y + 17), Color.Black, 0.5f);

            // The caption starts 10 units left of the square and 3 units below its bottom edge.
            graphics.DrawString(PP_translator.getString(687), Color.Black, new RectangleF(offsetTermX - 10, offsetTermY + sideLength + 3, graphics.MeasureString(PP_translator.getString(687)).Width, graphics.MeasureString(PP_translator.getString(687)).Height), BorderSide.None);
        }

        /// <summary>
        /// Draws the AMY controller image at (x + 5, y + 15) with size 30, and its caption to the
        /// right starting at x + 35.
        /// </summary>
        private void printAMYController(CreateAreaEventArgs e, float x, float y)
        {
            var graphics = GetGraphics(e);
            
            this.printImage(e, TDXFPrinter.AMY, x + 5, y + 15, 30f, true);

            var typeString = PP_translator.getString(519);
            var typeStringSize = graphics.MeasureString(typeString);
            graphics.DrawString(typeString, Color.Black, new RectangleF(x + 5 + 30, y + 10, typeStringSize.Width, typeStringSize.Height), BorderSide.None);
        }

        /// <summary>
        /// Draws a row of four cells numbered 1 to 4 whose right edge is the given x, then writes
        /// the label text 35 units left of the row. Example: with fsmOutdoorConnectorWidth 10 and x
        /// 200, the frame spans 160 to 200, the digits are centred in 160-170, 170-180, 180-190 and
        /// 190-200, and the label starts at 125.
        /// </summary>
        private void Print1234(CreateAreaEventArgs e, float x, float y, string text)
        {
            var graphics = GetGraphics(e);

            string tmp = string.Empty;
            float tmpWidth = 0;
            float fsmFactor = fsmOutdoorConnectorWidth * 4;
            x -= fsmFactor;
            float xOffset = x;
            for (int i = 1; i < 5; i++)
            {
                tmp = i.ToString();
                tmpWidth = graphics.MeasureString(tmp).Width;
                // Each digit is centred in its cell by splitting the leftover cell width equally
                // on both sides.
                graphics.DrawString(tmp, Color.Black, new RectangleF(xOffset + (fsmOutdoorConnectorWidth - tmpWidth) / 2, y, tmpWidth, graphics.MeasureString(tmp).Height), BorderSide.None);

                xOffset += fsmOutdoorConnectorWidth;
                // No divider is drawn after the fourth cell because the frame's right edge already
                // closes the row.
                if (i != 4)
                {
                    this.DrawLine(e, new PointF(xOffset, y), new PointF(xOffset, y + fsmOutdoorConnectorHeight), Color.Black, 0.5f);
                }
            }

            graphics.DrawRect(new RectangleF(x, y, fsmFactor, fsmOutdoorConnectorHeight), BorderSide.All, Color.Transparent, Color.Black);

            graphics.DrawString(text, Color.Black, new RectangleF(x - 35, y, graphics.MeasureString(text).Width, graphics.MeasureString(text).Height), BorderSide.None);
        }

        /// <summary>
        /// Draws an outdoor unit image with its count, the system name beside it and, for an FSM
        /// link, the IN and OUT connector rows. Everything is placed relative to the bottom of a
        /// band projectWiringSystemHeight tall that starts at y. Nothing is drawn when no bitmap is
        /// found for the outdoor model.
        /// </summary>
        private void printCentralControlsOU(CreateAreaEventArgs e, TOutdoor outdoor, TSystem system, float x, float y, int OUCount, bool isFSMLink)
        {
            var graphics = GetGraphics(e);

            const float bt = 20;
            double ratio = 1.0;
            Bitmap OUImage = TDXFPrinter.OU5N_BMP;
            //When 'outdoor' is null only the FSM is printed and the default outdoor image is used.
            if (outdoor != null)
                OUImage = TDXFPrinter.getOutdoorBMP(outdoor.Model, _sa.TALVATOData, ref ratio);
            if (OUImage != null)
            {
                // The system name starts at x + 80, so its maximum width is the room left to the
                // page edge, minus the width of the "..." that gets appended when the name is cut.
                var maxSystemNameSize = graphics.ClientPageSize.Width - (x + 80) - graphics.MeasureString("...").Width;
                var systemName = system.SystemName;
                var systemNameSize = graphics.MeasureString(systemName);
                bool stringCut = false;
                // Three characters are removed per pass until the name fits, and the ellipsis is
                // added only when at least one cut happened.
                while (systemNameSize.Width >= maxSystemNameSize)
                {
                    systemName = systemName.Substring(0, systemName.Length - 3);
                    systemNameSize = graphics.MeasureString(systemName);
                    stringCut = true;
                }
                if (stringCut)
                {
                    systemName += "...";
                    systemNameSize = graphics.MeasureString(systemName);
                }

                graphics.DrawString(systemName, Color.Black, new RectangleF(x + 80, y + projectWiringSystemHeight - 5 - systemNameSize.Height, systemNameSize.Width, systemNameSize.Height), BorderSide.None);

                // Height-to-width ratio of the bitmap; a 100 by 50 image gives 0.5.
                float imageRatio = Convert.ToSingle(OUImage.Height) / Convert.ToSingle(OUImage.Width);

                // The top is chosen so an image bt (20) wide and bt times imageRatio tall ends 20
                // units above the band's bottom. With ratio 0.5 the image is 10 tall and its top
                // is at y + projectWiringSystemHeight - 30.
                this.printImage(e, OUImage, x, y + projectWiringSystemHeight - bt * imageRatio - 20, bt);

                var OUStr = "(x" + OUCount + ")";
                // The "(xN)" count starts 30 units right of x and is centred vertically on the
                // image's middle.
                graphics.DrawString(OUStr, Color.Black, new RectangleF(x + bt * 1.5f, (y + projectWiringSystemHeight) - bt * imageRatio / 2 - 20 - (graphics.MeasureString("X").Height / 2), graphics.MeasureString(OUStr).Width, graphics.MeasureString(OUStr).Height), BorderSide.None);

                if (isFSMLink)
                {
                    // The IN row sits above the OUT row, separated by one connector height plus
                    // fsmOffsetBetweenOutdoorConnectors, and both rows end
                    // fsmOffsetBetweenOutdoorConnectors left of the image.
                    float downShift = (y + projectWiringSystemHeight) - (30 + fsmOutdoorConnectorOffsetY);
                    Print1234(e, (x - fsmOffsetBetweenOutdoorConnectors), downShift, IN);
                    Print1234(e, (x - fsmOffsetBetweenOutdoorConnectors), downShift + fsmOutdoorConnectorHeight + fsmOffsetBetweenOutdoorConnectors, OUT);
                }
            }
        }

        #endregion

        #region PRINT WIRING DIAGRAM

        /// <summary>
        /// Prints one system's wiring diagram, or its power wiring when power is true, scaled so
        /// that the node extents fit the free page area. The title is right-aligned at the top of
        /// the page.
        /// </summary>
        private void printWiringDiagram(CreateAreaEventArgs e, TSystem system, bool power = false)
        {
            var graphics = GetGraphics(e);

            var systemName = system.SystemName;
            string title = string.Format("{0} - {1}", _sa.GetPrintTranslateString(power ? 557 : 491), systemName);
            graphics.Font = new Font("Arial", 9, FontStyle.Regular);
            graphics.DrawString(title, Color.Black, new RectangleF(graphics.ClientPageSize.Width - graphics.MeasureString(title).Width, 0, graphics.MeasureString(title).Width, graphics.MeasureString(title).Height), BorderSide.None);

            ArrayList downstreamNodeList = new ArrayList();
            ArrayList downstreamOutdoorList = new ArrayList();
            ArrayList downstreamFittingList = new ArrayList();
            List<TPipe> downStreamPipes = new List<TPipe>();

            // When printing from a branch whose parent is a pipe, only the objects downstream of
            // that pipe are gathered, and these lists restrict the extents computed below.
            if (this.printFromBranch != null && this.printFromBranch.parentObject is TPipe)
            {
                this.getDownstreamFrom(downstreamNodeList, downstreamOutdoorList, downstreamFittingList, downStreamPipes, (TPipe)this.printFromBranch.parentObject, system);
            }

            // Padding is added to the maximum extents (1.5 in x, 1 in y), with 0.6 more in x for
            // power, so units at the edges still fit their symbols and text.
            float maxNodeX = getMaxX(system, true, downstreamNodeList, downstreamOutdoorList, downstreamFittingList, downStreamPipes) + 1.5f;
            if (power)
            {
                maxNodeX += 0.6f; //Adjustment for the possibly longer text for the power input 
            }

            float maxNodeY = getMaxY(system, true, downstreamNodeList, downstreamOutdoorList, downstreamFittingList, downStreamPipes) + 1f;
            float minNodeX = getMinX(system, true, downstreamNodeList, downstreamOutdoorList, downstreamFittingList, downStreamPipes);
            float minNodeY = getMinY(system, true, downstreamNodeList, downstreamOutdoorList, downstreamFittingList, downStreamPipes);

            float pipeTotalLengthX = (maxNodeX - minNodeX) * TDeclarations.diagramXSpacing;
            float pipeTotalLengthY = (maxNodeY - minNodeY) * TDeclarations.diagramYSpacing;

            var rectRatio = pipeTotalLengthX / pipeTotalLengthY;
            // Without a separate info page, 400 units on the right are kept for the info panel.
            // The height loses 50 units, plus 40 more when not printing power.
            float infoPanelWidth = PrintOptions.InfoSeperatePage ? graphics.ClientPageSize.Width : graphics.ClientPageSize.Width - 400;
            var halfPageOffset = !power ? 40 : 0;
            float pageHeight = graphics.ClientPageSize.Height - 50 - halfPageOffset;
            float pageRatio = infoPanelWidth / pageHeight;

            float shiftX = minNodeX;
            float shiftY = minNodeY;
            float diagramXSpacing;
            float diagramYSpacing;

            // When the diagram is relatively wider than the free area, the width limits the scale;
            // otherwise the height does. The other axis keeps the TDeclarations X to Y spacing
            // proportion. Example: infoPanelWidth 800 and an X extent of 10 give 80 units per grid
            // step.
            if (rectRatio > pageRatio)
            {
                diagramXSpacing = infoPanelWidth / (maxNodeX - minNodeX);
                diagramYSpacing = diagramXSpacing / (float)TDeclarations.diagramXSpacing * (float)TDeclarations.diagramYSpacing;
            }
            else
            {
                diagramYSpacing = pageHeight / (maxNodeY - minNodeY);
                diagramXSpacing = diagramYSpacing / (float)TDeclarations.diagramYSpacing * (float)TDeclarations.diagramXSpacing;
            }

            // Small diagrams would otherwise be blown up, so both spacings are capped at 175.
            if (diagramXSpacing > 175)
            {
                diagramXSpacing = 175;
                diagramYSpacing = 175;
            }

            // The font scales with the spacing: at the 175 cap it is about 7.6 points.
            MainPrintFont = new Font("Arial", diagramXSpacing / 23, FontStyle.Regular);

            float CCnodeMarginX = 0.1f * diagramXSpacing;
            float CCnodeMarginY = 0.1f * diagramYSpacing;

            float tmpX;
            float tmpY;

            // Control wires are drawn as dotted lines only for a whole-system, non-power print.
            if (this.printFromBranch == null && !power)
            {
                for (int i = 0; i < system.WiringBlocks.Count; i++)
                {
                    TWiringBlock wb = (TWiringBlock)system.WiringBlocks[i];
                    for (int j = 0; j < wb.PRINTControlWires.Count; j++)
                    {
                        TControlWire cw = (TControlWire)wb.PRINTControlWires[j];

                        // Each grid coordinate is scaled by the fitted spacing and offset by the
                        // 10% margin. The minimum extent times the spacing is then subtracted, so
                        // the leftmost and topmost nodes land at the margin.
                        tmpX = cw.wireStart.X * TDeclarations.diagramXSpacing / Convert.ToSingle(TDeclarations.diagramXSpacing) * diagramXSpacing + CCnodeMarginX;
                        tmpY = cw.wireStart.Y * TDeclarations.diagramYSpacing / Convert.ToSingle(TDeclarations.diagramYSpacing) * diagramYSpacing + CCnodeMarginY;

                        var tmpX1 = cw.wireEnd.X * TDeclarations.diagramXSpacing / Convert.ToSingle(TDeclarations.diagramXSpacing) * diagramXSpacing + CCnodeMarginX;
                        var tmpY1 = cw.wireEnd.Y * TDeclarations.diagramYSpacing / Convert.ToSingle(TDeclarations.diagramYSpacing) * diagramYSpacing + CCnodeMarginY;
                        
                        tmpX -= shiftX * diagramXSpacing;
                        tmpX1 -= shiftX * diagramXSpacing;
                        tmpY -= shiftY * diagramYSpacing;
                        tmpY1 -= shiftY * diagramYSpacing;
                        this.printDottedLine(0,0,tmpX, tmpY, tmpX1, tmpY1, e, 1f, Color.Black, false);
                    }
                }
            }

            PrintSystemUnits(e, diagramXSpacing, diagramYSpacing, !power, power, CCnodeMarginX, CCnodeMarginY, shiftX, shiftY, downstreamNodeList, minNodeX, maxNodeX, minNodeY, maxNodeY, system);

            //print controllers
            for (int i = 0; i < _currentProject.projectControllers.Count; i++)
            {
                // Only controllers attached to this system are drawn. Interface adaptors appear in
                // both modes, while other controllers appear only when not printing power.
                TSystemController sc = (TSystemController)_currentProject.projectControllers[i];
                if (sc.systemRef != null && sc.systemRef == system)
                {
                    if (sc.SCtype == eSCType.INTERFACE_ADAPTOR)
                    {
                        printInterfaceAdaptor(sc.x, sc.y, e, 1.0f, shiftX, shiftY, diagramXSpacing, diagramYSpacing, sc, !power, CCnodeMarginX, CCnodeMarginY, system);
                    }
                    else if(!power)
                    {
                        printSystemController(sc.x, sc.y, e, 1.0f, shiftX, shiftY, diagramXSpacing, diagramYSpacing, sc, true, CCnodeMarginX, CCnodeMarginY, system);
                    }
                }
            }

            //OLD - WIRING BLOCKS, NEW - WIRING BRANCHES
            if (!power && this.printFromBranch == null)
            {
                // Wiring branches are drawn only for a whole-system, non-power print, while text
                // items are drawn in every case.
                printWiringBranches(e, diagramXSpacing, diagramYSpacing, CCnodeMarginX, CCnodeMarginY, shiftX, shiftY, infoPanelWidth, pageHeight, system);
            }
            printTextItems(e, diagramXSpacing, diagramYSpacing, true, false, CCnodeMarginX, CCnodeMarginY, system);
        }

        /// <summary>
        /// Draws a legend strip below a horizontal rule at paperHeight. It shows a translated
        /// caption, then each controller abbreviation in white on black followed by " - " and its
        /// translated description.
        /// </summary>
        private void PrintControllersLegend(DevExpress.XtraPrinting.CreateAreaEventArgs e, TSystem system, float paperHeight, float paperWidth)
        {
            var graphics = GetGraphics(e);

            List<string> controllerTypes = new List<string>();
            controllerTypes.Add("R");
            controllerTypes.Add("S");
            controllerTypes.Add("W");
            controllerTypes.Add("SP");
            controllerTypes.Add("RS");
            controllerTypes.Add("IA");

            int xMargin = 5;
            int yMargin = 10;
            float xOffset = 0;
            var legendDescriptionString = " - {0}";
            var formBackColor = graphics.BackColor;
            graphics.Font = new Font("Arial", 8, FontStyle.Regular);

            this.DrawLine(e, new PointF(0, paperHeight), new PointF(paperWidth, paperHeight), Color.Black, 1);
            var legendString = string.Format("{0}:  ", _sa.translateString(770));

            var x = xMargin + xOffset;
            var y = yMargin + paperHeight;
            var width = graphics.MeasureString(legendString).Width;
            var height = graphics.MeasureString(legendString).Height;
            DrawString(e, legendString, Color.Black, new RectangleF(x, y, width, height), BorderSide.None);

            // xOffset accumulates the measured widths so entries flow left to right on one line,
            // with xMargin (5) added before each piece. A caption 40 wide ends at 45, so the first
            // abbreviation starts at 50.
            xOffset = x + graphics.MeasureString(legendString).Width;
            foreach (string controllerType in controllerTypes)
            {
                legendString = string.Empty;
                switch (controllerType)
                {
                    case "R":
                        legendString = string.Format(legendDescriptionString, _sa.translateString(208));
                        break;
                    case "S":
                        legendString = string.Format(legendDescriptionString, _sa.translateString(210));
                        break;
                    case "W":
                        legendString = string.Format(legendDescriptionString, _sa.translateString(209));
                        break;
                    case "SP":
                        legendString = string.Format(legendDescriptionString, _sa.translateString(642));
                        break;
                    case "RS":
                        legendString = string.Format(legendDescriptionString, _sa.translateString(211));
                        break;
                    case "IA":
                        legendString = string.Format(legendDescriptionString, _sa.txt.InterfaceAdaptor);
                        break;
                }
                // BackColor is switched to black for the abbreviation and restored to the saved
                // colour before the description, so only the abbreviation gets the dark
                // background.
                graphics.BackColor = Color.Black;
                var x1 = xMargin + xOffset;
                var y1 = yMargin + paperHeight;
                var width1 = graphics.MeasureString(controllerType).Width;
                var height1 = graphics.MeasureString(controllerType).Height;
                DrawString(e, controllerType, Color.White, new RectangleF(x1, y1, width1, height1), BorderSide.None);
                
                xOffset = x1 + graphics.MeasureString(controllerType).Width;

                graphics.Font = new Font("Arial", 8, FontStyle.Regular);

                graphics.BackColor = formBackColor;
                var x2 = xMargin + xOffset;
                var y2 = yMargin + paperHeight;
                var width2 = graphics.MeasureString(legendString).Width;
                var height2 = graphics.MeasureString(legendString).Height;
                DrawString(e, legendString, Color.Black, new RectangleF(x2, y2, width2, height2), BorderSide.None);

                xOffset = x2 + graphics.MeasureString(legendString).Width;
            }
        }

        /// <summary>
        /// Frames the whole client page with two rectangles, the inner one inset by 0.5 on each
        /// side, giving a doubled border line.
        /// </summary>
        private void DrawPageBorderWiringDiagramNextPages(CreateAreaEventArgs e)
        {
            var graphics = GetGraphics(e);

            RectangleF pageRectangle = new RectangleF(0,
                                                      0, 
                                                      graphics.ClientPageSize.Width, 
                                                      graphics.ClientPageSize.Height);
            graphics.DrawRect(pageRectangle, BorderSide.All, Color.Transparent, Color.Black);

            RectangleF pageRectangle2 = new RectangleF(pageRectangle.X + 0.5f, pageRectangle.Y + 0.5f, pageRectangle.Width - 1, pageRectangle.Height - 1);
            graphics.DrawRect(pageRectangle2, BorderSide.All, Color.Transparent, Color.Black);
        }

        /// <summary>
        /// Convenience overload that resolves the BrickGraphics from the event arguments.
        /// </summary>
        private void DrawPageBorder(CreateAreaEventArgs e, float infoPanelWidth)
        {
            this.DrawPageBorder(infoPanelWidth, GetGraphics(e));
        }

        /// <summary>
        /// A positive infoPanelWidth narrows the frame by that amount, leaving the right-hand info
        /// panel outside it. Zero or a negative value frames the full page, using the same doubled
        /// 0.5-inset border.
        /// </summary>
        private void DrawPageBorder(float infoPanelWidth, BrickGraphics graphics)
        {
            RectangleF pageRectangle = infoPanelWidth > 0 ? new RectangleF(0,
                                                        0,
                                                        graphics.ClientPageSize.Width - infoPanelWidth,
                                                        graphics.ClientPageSize.Height)
                                               : new RectangleF(0,
                                                        0,
                                                        graphics.ClientPageSize.Width,
                                                        graphics.ClientPageSize.Height);
            graphics.DrawRect(pageRectangle, BorderSide.All, Color.Transparent, Color.Black);

            RectangleF pageRectangle2 = new RectangleF(pageRectangle.X + 0.5f, pageRectangle.Y + 0.5f, pageRectangle.Width - 1, pageRectangle.Height - 1);
            graphics.DrawRect(pageRectangle2, BorderSide.All, Color.Transparent, Color.Black);
        }

        #endregion
    }
}
