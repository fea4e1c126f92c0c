/*
 * Draws the central-controller section of a wiring diagram into a DevExpress print preview through
 * BrickGraphics. printAMYs walks each controller container: it draws the controller symbol, its
 * label and connection box, lists the descriptions of its PAIMS modules through
 * PrintPaimsController, and hands each comms-adaptor child to printAMYCommsAdaptor. That method
 * draws slanted pipe joints and, when the adaptor has to start a new page, draws paired numbered
 * connector circles through printProjectWiringConnectors, which takes fresh numbers from
 * getNextProjectWiringConnectorNo. printSmallCentral and printSmallCentral_DBMapped draw a small
 * controller symbol and a word-wrapped model label built by assembleSmallCCModel. The running
 * vertical cursor y is passed by ref, and pageNo, projectWiringConnectors and the current
 * connector-number fields are shared class state; an outgoing connector call must come before its
 * matching incoming call.
 */
using DevExpress.XtraPrinting;
using LanguageSelector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using Vrf.Report;
using VrfPrintExtension;
using Vrf.Dxf;

namespace LanriDor
{
    public partial class TfrmPrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out every container in startAMY from top to bottom and leaves y below the last one.
        /// A container with no child nodes gets a plain symbol with a fixed-length drop pipe. Any
        /// other container gets its PAIMS descriptions, a label, and a pipe run that feeds its
        /// comms adaptors.
        /// </summary>
        private void printAMYs(CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startAMY, ref float y)
        {
            // Layout offsets in page units. Pipes run down the column at x=20, and horizontal runs
            // end at x=100, where the comms-adaptor pipes start.
            var downwardPipeLength = 70f;
            var mainUnitConnectionY = 35f;
            var mainAmyBorderSize = 10f;
            var amyControllerXAxis = 20f;
            BrickGraphics g = this.GetGraphics(e);
            foreach (TPrintControlContainer printControlContainer in startAMY)
            {
                // The label is fetched by translator id and measured with the current font, once
                // per container, before either branch uses it.
                var text = PP_translator.getString(1639);
                var measuredText = g.MeasureString(text);
                // Branch for a controller with no children: nothing hangs off it, so it takes a
                // fixed block of height projectWiringSystemHeight + 70.
                if (printControlContainer.mainController.Nodes.Count == 0)
                {
                    // In this branch any controller listed in systemPageBreakers forces a new
                    // page, checked with a plain Contains.
                    if (systemPageBreakers.Contains(printControlContainer.mainController))
                    {
                        this.pageBreak(e);
                        this.DrawPageBorderWiringDiagramNextPages(e);
                        // After the break, drawing restarts at pageBreakTopMargin, so every later
                        // offset is measured from the top of the new page.
                        pageNo++;
                        y = pageBreakTopMargin;
                    }

                    g.DrawLine(new PointF(amyControllerXAxis, y + 20f), new PointF(amyControllerXAxis, y + 40f), Color.Blue, 0.5f);
                    g.DrawLine(new PointF(amyControllerXAxis, y + 40f), new PointF(amyControllerXAxis, y + downwardPipeLength + 17f), Color.Black, 0.5f);
                    printAMYController(e, 0f, y);
                    // A 10x10 white box centred on x=20 (from 15 to 25) at y+35 marks the
                    // main-unit connection point. The label is drawn just to its right.
                    g.DrawRect(new RectangleF(amyControllerXAxis - mainAmyBorderSize / 2, y + mainUnitConnectionY, mainAmyBorderSize, mainAmyBorderSize), BorderSide.All, Color.White, Color.Black);
                    g.DrawString(text, Color.Black, new RectangleF(amyControllerXAxis + mainAmyBorderSize, y + mainUnitConnectionY, measuredText.Width, measuredText.Height), BorderSide.None);
                    g.DrawLine(new PointF(amyControllerXAxis, y + downwardPipeLength + 17f), new PointF(100f, y + downwardPipeLength + 17f), Color.Black, 0.5f);
                    // The cursor moves past this block before the next container, so containers
                    // never overlap.
                    y = y + projectWiringSystemHeight + downwardPipeLength;
                }
                else
                {
                    // True only until the first comms adaptor is drawn. It is passed as
                    // isFirstCommsAdaptor, so only that first adaptor skips the left pipe and the
                    // page-break check.
                    bool drawTransparentMainUnitConnectionPipe = true;
                    // The helper decides whether this controller opens a new page. The break
                    // happens before anything of the container is drawn, so the whole controller
                    // moves to the next page.
                    if (isFirstSystemPageBreaker(systemPageBreakers, printControlContainer.mainController, true))
                    {
                        this.pageBreak(e);
                        this.DrawPageBorderWiringDiagramNextPages(e);
                        pageNo++;
                        y = pageBreakTopMargin;
                    }

                    // Records where the vertical pipe starts (y+27) before y moves down through
                    // the descriptions.
                    var tempFrom = new PointF(amyControllerXAxis, y + 27f);
                    printAMYController(e, 0f, y);
                    // Descriptions begin 35 below the controller's top, and each one pushes y down
                    // by its own height.
                    y = y + mainUnitConnectionY;
                    foreach (ValnoVo.PAimsModuleNode node in printControlContainer.mainController.Nodes.OfType<ValnoVo.PAimsModuleNode>())
                    {
                        PrintPaimsController(e, node, ref y);
                    }

                    // The label and the connection box sit just under the last description, so
                    // their position depends on how many PAIMS modules there are.
                    float textYAxis = y;
                    g.DrawString(text, Color.Black, new RectangleF(amyControllerXAxis + mainAmyBorderSize, textYAxis, measuredText.Width, measuredText.Height), BorderSide.None);
                    // Leaves three label heights of space under the label before the pipe turns.
                    y += measuredText.Height * 3;
                    // Collects the direct TCCNode children whose type is not
                    // PAIMSModuleController. Only the comms adaptors among them are drawn further
                    // down.
                    ValnoVo.TCCNode[] paimsModuleNodes = printControlContainer.mainController.Nodes.OfType<ValnoVo.TCCNode>().Where(node => node.ccData.CCType != ValnoVo.TCCData.eCCType.PAIMSModuleController).ToArray();
                    // When such children exist, the horizontal run drops by two slopes to leave
                    // room for the slanted joint of the first adaptor. Otherwise it sits at y.
                    float tempTo = paimsModuleNodes.Length > 0 ? y + projectWiringSlope * 2 : y;
                    // Horizontal run from the pipe column out to x=100, then the vertical pipe
                    // from tempFrom down to meet it.
                    g.DrawLine(new PointF(tempFrom.X, tempTo), new PointF(100f, tempTo), Color.Black, 0.5f);
                    g.DrawLine(tempFrom, new PointF(tempFrom.X, tempTo), Color.Black, 0.5f);
                    g.DrawRect(new RectangleF(amyControllerXAxis - mainAmyBorderSize / 2, textYAxis, mainAmyBorderSize, mainAmyBorderSize), BorderSide.All, Color.White, Color.Black);
                    // Children that are not comms adaptors are skipped. Because "last" is judged
                    // by the index in the whole array, an adaptor only counts as last when it is
                    // the final element.
                    for (int j = 0; j < paimsModuleNodes.Length; j++)
                    {
                        if (paimsModuleNodes[j].ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO || paimsModuleNodes[j].ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM)
                        {
                            bool isLastCommsAdaptor = (j == paimsModuleNodes.Length - 1);
                            printAMYCommsAdaptor(e, paimsModuleNodes[j], ref y, systemPageBreakers, ref pageNo, drawTransparentMainUnitConnectionPipe, isLastCommsAdaptor);
                            // Cleared after the first adaptor, so every later adaptor draws its
                            // left pipe and may break the page.
                            drawTransparentMainUnitConnectionPipe = false;
                        }
                    }
                }
            }

            // One extra system gap is left after the whole group, and only when at least one
            // container was drawn.
            if (startAMY.Count > 0)
            {
                y = y + projectWiringSystemHeight;
            }
        }

        /// <summary>
        /// Writes a PAIMS module description at x=30, sized to its measured text, and moves the
        /// caller's y down by the text height so the next description stacks beneath it.
        /// </summary>
        private void PrintPaimsController(CreateAreaEventArgs e, ValnoVo.TCCNode node, ref float yAxis)
        {
            BrickGraphics g = this.GetGraphics(e);
            string text = node.ccData.DESCRIPTION;
            SizeF size = g.MeasureString(text);
            g.DrawString(text, Color.Black, new RectangleF(new PointF(30f, yAxis), size), BorderSide.None);
            yAxis += size.Height;
        }

        /// <summary>
        /// Draws one comms adaptor with its pipe joints at x=100 and returns the y it started at,
        /// before printCommsAdaptor moves the cursor. pageNo is passed by ref so a break taken here
        /// or inside printCommsAdaptor updates the caller's count.
        /// </summary>
        private float printAMYCommsAdaptor(CreateAreaEventArgs e, ValnoVo.TCCNode commsAdaptor, ref float y, List<ValnoVo.TCCNode> systemPageBreakers, ref int pageNo, bool isFirstCommsAdaptor, bool isLastCommsAdaptor)
        {
            BrickGraphics g = this.GetGraphics(e);
            // Height of the joint: the pipes meet the adaptor at y+10+7.5 = y+17.5.
            float height = 15;
            // The first adaptor never breaks the page here, so it stays on the same page as its
            // controller.
            if (!isFirstCommsAdaptor && isFirstSystemPageBreaker(systemPageBreakers, commsAdaptor, true))
            {
                bool printRightConnection = !isFirstCommsAdaptor;
                // The outgoing call (OUT=true) takes a new connector number and draws it below y.
                // The incoming call after the break reuses that number at the top of the new page,
                // so the order of the two calls matters.
                printProjectWiringConnectors(e, ref y, printRightConnection, false, false, true);
                this.pageBreak(e);
                this.DrawPageBorderWiringDiagramNextPages(e);
                pageNo = pageNo + 1;
                y = pageBreakTopMargin;
                printProjectWiringConnectors(e, ref y, printRightConnection, false, false, false);
            }

            if (!isFirstCommsAdaptor)
            {
                //Print left pipe.
                g.DrawLine(new PointF(100 - projectWiringSlope, y + 10 - projectWiringSlope + height / 2), new PointF(100 - projectWiringSlope, y), Color.Black, 0.5f);
                g.DrawLine(new PointF(100 - projectWiringSlope, y + 10 - projectWiringSlope + height / 2), new PointF(100, y + 10 + height / 2), Color.Black, 0.5f);
            }

            // The last adaptor draws no continuation, so the pipe ends at it.
            if (!isLastCommsAdaptor)
            {
                //Print right pipe.
                g.DrawLine(new PointF(100 - projectWiringSlope, y + 10 + height / 2 + projectWiringSlope), new PointF(100, y + 10 + height / 2), Color.Black, 0.5f);
                g.DrawLine(new PointF(100 - projectWiringSlope, y + 10 + height / 2 + projectWiringSlope), new PointF(100 - projectWiringSlope, y + projectWiringSystemHeight), Color.Black, 0.5f);
            }

            float returnValue = y;
            //Print comms adapter.
            printCommsAdaptor(e, commsAdaptor, ref y, ref pageNo, systemPageBreakers, !isLastCommsAdaptor);
            return returnValue;
        }

        /// <summary>
        /// Returns the smallest positive integer not yet in projectWiringConnectors and records it
        /// there. The list is scanned again for each candidate, so the work grows with the square
        /// of the list size. Example: with {1, 2, 4} it returns 3 and the list becomes {1, 2, 4,
        /// 3}; with an empty list it returns 1. This method never removes numbers, so repeated
        /// calls give distinct numbers.
        /// </summary>
        private int getNextProjectWiringConnectorNo()
        {
            //Find a new number that is not in projectWiringConnectors
            int newNo = 1;
            bool foundNewNumber = true;
            while (foundNewNumber)
            {
                foundNewNumber = false;
                for (int j = 0; j < projectWiringConnectors.Count; j++)
                {
                    // Each entry is cast to int before the comparison.
                    if ((int)projectWiringConnectors[j] == newNo)
                    {
                        foundNewNumber = true;
                        break;
                    }
                }

                if (foundNewNumber)
                {
                    newNo = newNo + 1;
                }
            }

            //Add the new number to the numbers in this outputs wiring list///
           projectWiringConnectors.Add(newNo);

            return newNo;
        }

        /// <summary>
        /// Draws numbered circles that link pipes across a page break. With OUT=true it takes new
        /// numbers for the flagged networks and draws them 6 below y. With OUT=false it draws the
        /// stored current* numbers 6 above y. The incoming call therefore shows whatever the latest
        /// outgoing call stored.
        /// </summary>
        void printProjectWiringConnectors(CreateAreaEventArgs e, ref float y, bool RS485, bool outdoorSNet, bool indoorSNet, bool OUT, ValnoVo.TCCData.eCCType type = ValnoVo.TCCData.eCCType.UNKNOWN )
        {
            BrickGraphics g = GetGraphics(e);

            //Get the next connector numbers.///
           if (OUT)
            {
                // All three numbers are reset first, so a network that is not flagged keeps 0
                // instead of a number left over from an earlier connector.
                currentRS485Connector = 0;
                currentOutdoorSNetConnector = 0;
                currentIndoorSNetConnector = 0;
                
                if (RS485)
                {
                    currentRS485Connector = getNextProjectWiringConnectorNo();
                }

                if (outdoorSNet)
                {
                    currentOutdoorSNetConnector = getNextProjectWiringConnectorNo();
                }

                if (indoorSNet)
                {
                    currentIndoorSNetConnector = getNextProjectWiringConnectorNo();
                }
            }
            float projectWiringRadius = 6;
            float tempY = y;
            // Outgoing circles hang below the pipe end and incoming ones sit above the pipe start,
            // each by one radius.
            if (OUT)
            {
                tempY += projectWiringRadius;
            }
            else
            {
                tempY -= projectWiringRadius;
            }
            //Fill the concentric connector as the background color.///
           g.BackColor = Color.Transparent;

            //Print the sensor wiring connector///
           if (RS485)
            {
                string connectorNumber = currentRS485Connector.ToString(CultureInfo.CurrentCulture);
                SizeF textSize = g.MeasureString(connectorNumber);
                g.DrawString(connectorNumber, Color.Black, new RectangleF(100 - projectWiringSlope - textSize.Width / 2, tempY - textSize.Height / 2, textSize.Width, textSize.Height), BorderSide.None);
                DrawArc(e, 100 - projectWiringSlope, tempY, projectWiringRadius, 0, 2 * Math.PI);
            }

            //Print the OutdoorSNet wiring connector///
           if (outdoorSNet)
            {
                string connectorNumber2 = currentOutdoorSNetConnector.ToString(CultureInfo.CurrentCulture);
                SizeF textSize2 = g.MeasureString(connectorNumber2);
                g.DrawString(connectorNumber2, Color.Black, new RectangleF(107 - textSize2.Width / 2, tempY - textSize2.Height / 2, textSize2.Width, textSize2.Height), BorderSide.None);
                DrawArc(e, 107, tempY, projectWiringRadius, 0, 2 * Math.PI);
            }

            //Print the IndoorSNet wiring connector///
           if (indoorSNet)
            {
                string connectorNumber3 = currentIndoorSNetConnector.ToString(CultureInfo.CurrentCulture);
                SizeF textSize3 = g.MeasureString(connectorNumber3);
                // COOL_HEAT_SELECTOR moves the indoor circle to x=435.
                if (type == ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR)
                {
                    g.DrawString(connectorNumber3, Color.Black, new RectangleF(435 - textSize3.Width / 2, tempY - textSize3.Height / 2, textSize3.Width, textSize3.Height), BorderSide.None);
                    DrawArc(e, 435, tempY, projectWiringRadius, 0, 2 * Math.PI);
                    // Only this case moves the caller's y, by the text height plus the radius.
                    // Every other combination leaves y unchanged.
                    y += textSize3.Height + projectWiringRadius;
                }
                else
                {
                    g.DrawString(connectorNumber3, Color.Black, new RectangleF(513 - textSize3.Width / 2, tempY - textSize3.Height / 2, textSize3.Width, textSize3.Height), BorderSide.None);
                    DrawArc(e, 513, tempY, projectWiringRadius, 0, 2 * Math.PI);
                }

            }

        }

        /// <summary>
        /// Returns false as soon as a direct child TCCNode has type SYSTEM, and true otherwise.
        /// Children that are not TCCNode objects are ignored, deeper levels are not searched, and a
        /// node with no children counts as empty.
        /// </summary>
        bool isLinkEmpty(ValnoVo.TCCNode linkNode)
        {
            foreach (object obj in linkNode.Nodes)
            {
                if (obj is ValnoVo.TCCNode)
                {
                    if (((ValnoVo.TCCNode)obj).ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
                    {
                        return false;

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Draws one small controller whose connection point is at (tX+8, y+VAdjust+8): an optional
        /// incoming wire, a V-shaped drop, a symbol chosen by controllerType, and up to five
        /// centred label lines in 5.5pt Arial. The symbol's right edge is at tX+16, which is where
        /// the next symbol's wire starts.
        /// </summary>
        void printSmallCentral(CreateAreaEventArgs e, bool firstSmall, float VAdjust, float tX, float prevX, float y, ValnoVo.TCCData.eCCType controllerType, int qty, bool printINwiring,string partNo)

        {
            BrickGraphics g = GetGraphics(e);

            List<string> AssembledModelName = new List<string>();
            if (printINwiring)
            {
                if (firstSmall)
                {
                    // The first symbol is wired from prevX itself. Later ones start at prevX+16,
                    // the right edge of the previous symbol.
                    g.DrawLine(new PointF(prevX, y + VAdjust), new PointF(tX, y + VAdjust), Color.Black, 0.5f);
                }
                else
                {
                    g.DrawLine(new PointF(prevX + 16, y + VAdjust), new PointF(tX, y + VAdjust), Color.Black, 0.5f);
                }
            }

            if (printINwiring)
            {
                DrawLine(e, new PointF(tX, y + VAdjust), new PointF(tX + 8, y + VAdjust + 8), Color.Black, 0.1f);
            }
            // The right arm of the V is always drawn, even when the incoming wire is not.
            DrawLine(e, new PointF(tX + 8, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust), Color.Black, 0.1f);

            switch (controllerType)
            {
                case ValnoVo.TCCData.eCCType.LONWORKS:
                    // The image is 30 wide, so an x offset of -15 centres it on tX+8. The 20-wide
                    // images below use -10 for the same reason.
                    printImage(e, TDXFPrinter.LONWORKS, tX + 8 - 15, y + VAdjust + 8, 30);
                    break;
                case ValnoVo.TCCData.eCCType.SCHEDULE_TIMER:
                    printImage(e, TDXFPrinter.SCH_CON, tX + 8 - 10, y + VAdjust + 8, 20);
                    break;
                case ValnoVo.TCCData.eCCType.IU_SP:
                    // IU_SP draws a box 20 wide (tX-2 to tX+18) and 12 high, with seven dots of
                    // radius 1.05 on its upper row. Example: the first dot is at tX-2+2.748*0.75,
                    // about tX+0.06.
                    DrawLine(e, new PointF(tX - 2, y + VAdjust + 8), new PointF(tX - 2 + 16 + 4, y + VAdjust + 8), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX - 2, y + VAdjust + 8 + 12), new PointF(tX - 2 + 16 + 4, y + VAdjust + 8 + 12), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX - 2, y + VAdjust + 8), new PointF(tX - 2, y + VAdjust + 8 + 12), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX - 2 + 16 + 4, y + VAdjust + 8), new PointF(tX - 2 + 16 + 4, y + VAdjust + 8 + 12), Color.Black, 0.1f);
                    for (int i = 1; i <= 7; i++)
                    {
                        DrawArc(e, tX - 2 + 2.748091603f * (i - 0.25f), y + VAdjust + 8 + 4, 1.05f, 0, 2 * Math.PI, Color.Black);
                    }
                    break;
                case ValnoVo.TCCData.eCCType.OU_SP:
                    // OU_SP draws a 16x8 box with two dots at tX+3 and tX+8, 4 below its top edge.
                    DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX, y + VAdjust + 8 + 8), new PointF(tX + 16, y + VAdjust + 8 + 8), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX, y + VAdjust + 8 + 8), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX + 16, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8 + 8), Color.Black, 0.1f);
                    DrawArc(e, tX + 3, y + VAdjust + 8 + 4, 1.20f, 0, 2 * Math.PI, Color.Black);
                    DrawArc(e, tX + 8, y + VAdjust + 8 + 4, 1.20f, 0, 2 * Math.PI, Color.Black);
                    break;
                case ValnoVo.TCCData.eCCType.ON_OFF:
                    // ON_OFF draws a 16x16 box with a divider 12 below its top, and then the
                    // button grid.
                    DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX, y + VAdjust + 8 + 16), new PointF(tX + 16, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX + 16, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                    DrawLine(e, new PointF(tX, y + VAdjust + 8 + 12), new PointF(tX + 16, y + VAdjust + 8 + 12), Color.Black, 0.1f);

                    //buttons
                    float xSpacer = 4; //pitch between buttons
                    float ySpacer = 3;
                    float buttonWidth = 2;
                    float buttonHeight = .75f;
                    // Each button is a 2 x 0.75 rectangle centred at (tX + 4j - 2, top + 3k -
                    // 1.5). Columns 1 and 2 stop at row 4, so the grid has 18 buttons. Example:
                    // j=1, k=1 gives x from tX+1 to tX+3 and y from top+1.125 to top+1.875. The
                    // fifth row, centred at top+13.5, falls below the divider.
                    for (int j = 1; j <= 4; j++)//4 columns
                    {
                        for (int k = 1; k <= 5; k++)//5 rows, first two columns are 4 buttons
                        {
                            if (j > 2 || k <= 4)
                            {
                                float fromX = (tX + (j * xSpacer)) - (xSpacer / 2) - (buttonWidth / 2);
                                float fromY = (y + VAdjust + 8 + (k * ySpacer)) - (ySpacer / 2) - (buttonHeight / 2);
                                float toX = ((tX + (j * xSpacer)) - (xSpacer / 2) - (buttonWidth / 2)) + buttonWidth;
                                float toY = ((y + VAdjust + 8 + (k * ySpacer)) - (ySpacer / 2) - (buttonHeight / 2)) + buttonHeight;

                                DrawLine(
                                    e,
                                    new PointF(fromX, fromY),
                                    new PointF(toX, fromY),
                                    Color.Black,
                                    0.5f);

                                DrawLine(
                                    e,
                                    new PointF(toX, fromY),
                                    new PointF(toX, toY),
                                    Color.Black,
                                    0.5f);

                                DrawLine(
                                    e,
                                    new PointF(toX, toY),
                                    new PointF(fromX, toY),
                                    Color.Black,
                                    0.5f);

                                DrawLine(
                                    e,
                                    new PointF(fromX, toY),
                                    new PointF(fromX, fromY),
                                    Color.Black,
                                    0.5f);
                            }
                        }
                    }
                    break;
                case ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR:
                    // The cool/heat image is raised 15 above the connection point and shifted 2 to
                    // the left.
                    printImage(e, TDXFPrinter.COOL_HEAT, tX + 8 - 10 - 2, y + VAdjust + 8 - 15, 20);
                    break;
                default:
                    //Draw the box of the unique CC.///
                                  DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8), Color.Black, 0.1f);
                                  DrawLine(e, new PointF(tX, y + VAdjust + 8 + 16), new PointF(tX + 16, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                                  DrawLine(e, new PointF(tX, y + VAdjust + 8), new PointF(tX, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                                  DrawLine(e, new PointF(tX + 16, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust + 8 + 16), Color.Black, 0.1f);
                    break;
            }


            //Write the center text that is different between PAIRs///

            switch (controllerType)
            {
                // The label is the translated type name followed by the part number. Types not
                // listed here leave the list empty, so no label is written.
                case ValnoVo.TCCData.eCCType.LONWORKS:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(219) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.ON_OFF:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(645) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.IU_SP:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(518) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.SCHEDULE_TIMER:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(217) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.OU_SP:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(220) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(795) + " " + partNo, qty);
                    break;
                case ValnoVo.TCCData.eCCType.WEB_CONTROLLER:
                    AssembledModelName = assembleSmallCCModel(PP_translator.getString(801) + " " + partNo, qty);
                    break;
            }

            //Save the current Font to a local Font Variable///
            Font tempTextFont = g.Font;

            // The finally block restores the caller's font even when measuring or drawing throws.
            try
            {
                //Set the new font///
                g.Font = new System.Drawing.Font("Arial", 5.5f);

                //write the model name///
                if (AssembledModelName.Count > 0)
                {
                    // Each line is centred on the connection point tX+8.
                    float setX = tX + 8 - (g.MeasureString(AssembledModelName[0]).Width / 2);
                    float setY;
                    // The first line starts under the symbol: LONWORKS and OU_SP start at base+16
                    // plus 0.35 of a line, IU_SP at base+16 plus 0.65 of a line, and all other
                    // types at base+24 plus 0.65 of a line, where base is y+VAdjust.
                    if (controllerType == ValnoVo.TCCData.eCCType.LONWORKS || controllerType == ValnoVo.TCCData.eCCType.OU_SP)
                    {
                        setY = y + VAdjust + 8 + 8 + (g.MeasureString(AssembledModelName[0]).Height * 0.35f);
                    }
                    else if (controllerType == ValnoVo.TCCData.eCCType.IU_SP)
                    {
                        setY = y + VAdjust + 8 + 8 + (g.MeasureString(AssembledModelName[0]).Height * 0.65f);
                    }
                    else
                    {
                        setY = y + VAdjust + 8 + 16 + (g.MeasureString(AssembledModelName[0]).Height * 0.65f);
                    }

                    float width = g.MeasureString(AssembledModelName[0]).Width;
                    float height = g.MeasureString(AssembledModelName[0]).Height;
                    DrawString(e, AssembledModelName[0], Color.Black, new RectangleF(setX, setY, width, height),BorderSide.None);
                    //Print Model name on next line.///
                    if (AssembledModelName.Count > 1)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[1]).Width / 2);
                        // Every line step uses the height of the first line, so the lines are
                        // evenly spaced.
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[1]).Width;
                        height = g.MeasureString(AssembledModelName[1]).Height;
                        DrawString(e, AssembledModelName[1], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }
                    //Print Model name on next line.///
                    if (AssembledModelName.Count > 2)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[2]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[2]).Width;
                        height = g.MeasureString(AssembledModelName[2]).Height;
                        DrawString(e, AssembledModelName[2], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }
                    //Print Model name on next line.///
                    if (AssembledModelName.Count > 3)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[3]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[3]).Width;
                        height = g.MeasureString(AssembledModelName[3]).Height;
                        DrawString(e, AssembledModelName[3], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }
                    //Print Model name on next line.///
                    if (AssembledModelName.Count > 4)
                    {
                        // Lines after the fifth are never drawn. A model name with five or more
                        // words therefore loses its "(xN)" quantity line.
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[4]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[4]).Width;
                        height = g.MeasureString(AssembledModelName[4]).Height;
                        DrawString(e, AssembledModelName[4], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }
                }
            }
            finally
            {
                g.Font = tempTextFont;
            }
        }

        /// <summary>
        /// Same drawing as printSmallCentral, except that the symbol image and the label come from
        /// the mapped data object instead of a switch on the type. The label always uses the
        /// default-box offset.
        /// </summary>
        void printSmallCentral_DBMapped(CreateAreaEventArgs e, bool firstSmall, float VAdjust, float tX, float prevX, float y, ValnoVo.ITCCData_DBMapped controller, int qty, bool printINwiring, string partNo)

        {
            BrickGraphics g = GetGraphics(e);

            List<string> AssembledModelName = new List<string>();
            if (printINwiring)
            {
                if (firstSmall)
                {
                    g.DrawLine(new PointF(prevX, y + VAdjust), new PointF(tX, y + VAdjust), Color.Black, 0.5f);
                }
                else
                {
                    g.DrawLine(new PointF(prevX + 16, y + VAdjust), new PointF(tX, y + VAdjust), Color.Black, 0.5f);
                }
            }

            if (printINwiring)
            {
                DrawLine(e, new PointF(tX, y + VAdjust), new PointF(tX + 8, y + VAdjust + 8), Color.Black, 0.1f);
            }
            DrawLine(e, new PointF(tX + 8, y + VAdjust + 8), new PointF(tX + 16, y + VAdjust), Color.Black, 0.1f);

            // Builds the image key by prefixing the object's DxfImage value with "\AC\" and uses
            // it to look up the image.
            var dxfImage = "\\AC\\" + controller.DataObject.DxfImage;
            printImage(e, TDXFPrinter.DBMappedControllersImages[dxfImage], tX + 8 - 10, y + VAdjust + 8, 20);

            // The label is the type name, then the model, split into words with the quantity added
            // last.
            AssembledModelName = assembleSmallCCModel(string.Format("{0} {1}", controller.DataObject.CCTypeName, controller.DataObject.Model), qty);


            //Save the current Font to a local Font Variable///
            Font tempTextFont = g.Font;

            try
            {
                //Set the new font///
                g.Font = new System.Drawing.Font("Arial", 5.5f);

                //write the model name///
                if (AssembledModelName.Count > 0)
                {
                    float setX = tX + 8 - (g.MeasureString(AssembledModelName[0]).Width / 2);
                    // The fixed offset matches the default case of printSmallCentral: 24 below
                    // base plus 0.65 of a line.
                    float setY = y + VAdjust + 8 + 16 + (g.MeasureString(AssembledModelName[0]).Height * 0.65f);

                    var width = g.MeasureString(AssembledModelName[0]).Width;
                    var height = g.MeasureString(AssembledModelName[0]).Height;
                    DrawString(e, AssembledModelName[0], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);

                    if (AssembledModelName.Count > 1)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[1]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[1]).Width;
                        height = g.MeasureString(AssembledModelName[1]).Height;
                        DrawString(e, AssembledModelName[1], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }

                    if (AssembledModelName.Count > 2)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[2]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[2]).Width;
                        height = g.MeasureString(AssembledModelName[2]).Height;
                        DrawString(e, AssembledModelName[2], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }

                    if (AssembledModelName.Count > 3)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[3]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[3]).Width;
                        height = g.MeasureString(AssembledModelName[3]).Height;
                        DrawString(e, AssembledModelName[3], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }

                    //Print Model name on next line.///
                    if (AssembledModelName.Count > 4)
                    {
                        setX = tX + 8 - (g.MeasureString(AssembledModelName[4]).Width / 2);
                        setY += g.MeasureString(AssembledModelName[0]).Height;
                        width = g.MeasureString(AssembledModelName[4]).Width;
                        height = g.MeasureString(AssembledModelName[4]).Height;
                        DrawString(e, AssembledModelName[4], Color.Black, new RectangleF(setX, setY, width, height), BorderSide.None);
                    }
                }
            }
            finally
            {
                g.Font = tempTextFont;
            }
        }

        /// <summary>
        /// Splits modelName into words at each single space and appends "(xN)" as a last line.
        /// Example: "Timer ABC-1" with qty 2 gives ["Timer", "ABC-1", "(x2)"].
        /// </summary>
        private List<string> assembleSmallCCModel(string modelName, int qty)
        {
            List<string> AssembledModelName = new List<string>();
            string word = string.Empty;
            for (int j = 0; j < modelName.Length; j++)
            {
                string character = modelName.Substring(j, 1);
                // Every space closes a word, so leading or repeated spaces add empty entries, and
                // each one still takes up a label line.
                if (character == " ")
                {
                    AssembledModelName.Add(word);
                    word = string.Empty;
                }
                else
                {
                    word += character;
                }
            }
            // A trailing space leaves word empty, and no empty entry is added here. An empty
            // modelName yields only the quantity line.
            if (!string.IsNullOrEmpty(word))
            {
                AssembledModelName.Add(word);
            }
            // The quantity is always the last entry, which is why the five-line limit in the
            // drawing methods can cut it off.
            AssembledModelName.Add("(x" + qty.ToString() + ")");

            return AssembledModelName;
        }

        
    }
}
