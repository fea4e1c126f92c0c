using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using Apitron.PDF.Rasterizer;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Presentation;
using LanriDor.Properties;


namespace LanriDor {
    public partial class TfrmPrintPreview : Form {

        /// <summary>
        /// This draws the link label, the strip of small central controllers and one wiring row per
        /// system. It advances y and pageNo as rows and page breaks are drawn.
        /// </summary>
        bool printProjectSystemControllersAndSystems(CreateAreaEventArgs e, ref float y, ValnoVo.TCCNode linkNode, bool isSNetNumberB, List<ValnoVo.TCCNode> systemPageBreakers, ref int pageNo, bool printRS485, bool printCommsAdaptorWireForSNetB, bool printSNetInWire, bool standalone, bool linkHasBigCC, bool isFSMLink = false) {
            var gr = GetGraphics(e);
            // When ccData is not a TCCData_Link, the label stays plain "Link".
            var LinkNumber = ValnoVo.TCCData_Link.LINK_NONE;
            if (linkNode.ccData is ValnoVo.TCCData_Link) {
                LinkNumber = (linkNode.ccData as ValnoVo.TCCData_Link).linkNo;
            }            

            var printLink = false;
            const float linkStartX = 20f;
            const float linkStartY = 30f;
            const float linkSpacing = 57f;
            const float linkHLineLength = 16f;
            float pageCenter = gr.ClientPageSize.Width / 2;

            // The FSM sizes come from the height of "X" in the current font and are kept in fields
            // for the rest of the drawing. For example, a height of 12 gives a connector width of
            // 14.4 and an offset Y of 24 + fsmOffsetBetweenOutdoorConnectors - 10.
            if (isFSMLink) {
                fsmOutdoorConnectorHeight = gr.MeasureString("X").Height;
                fsmOutdoorConnectorWidth = fsmOutdoorConnectorHeight * 1.2f;
                fsmOutdoorConnectorOffsetY = fsmOutdoorConnectorHeight * 2f + fsmOffsetBetweenOutdoorConnectors - 10;
                fsmLinkOffsetX = fsmOutdoorConnectorWidth * 2 + fsmOffsetBetweenOutdoorConnectors - 10;
            }

            var LinkDesignation = "Link";
            if (LinkNumber != ValnoVo.TCCData_Link.LINK_NONE) {
                LinkDesignation += LinkNumber.ToString();
            }
            // Standalone and FSM links get no label box. Otherwise the box is sized to the
            // measured text at x 170.
            if (standalone == false) {
                if (isFSMLink == false) {
                    gr.DrawString(LinkDesignation, Color.Black, new RectangleF(170, (y + 5), gr.MeasureString(LinkDesignation).Width, gr.MeasureString(LinkDesignation).Height), BorderSide.None);
                    gr.DrawRect(new RectangleF(170, (y + 5), gr.MeasureString(LinkDesignation).Width, gr.MeasureString(LinkDesignation).Height), BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Color.Transparent, Color.Black);
                }
            }

            
            float lineX1 = 0;
            float lineX2;
            // S-Net B links start at x 107, the same x as the vertical S-Net B and comms adaptor
            // wires drawn below. Other links start at 115.
            if (isSNetNumberB) {
                lineX1 = 100 + 7;
                lineX2 = lineX1 + 10;
            } else {
                lineX1 = 100 + 15;
                lineX2 = lineX1 + 10;
            }

            ValnoVo.TCCNode SystemControllerNode = null;

            int pLinkCCLonWorksHubCount = 0;
            int pLinkCCOnOffSmallCount = 0;
            int pLinkCCIntelligentSmallCount = 0;
            // This is a deferred query, so it is enumerated again by Count() and by GroupBy.
            // DB-mapped children are counted only through it, because the loop below skips them.
            var dbMappedControls = linkNode.Nodes.OfType<ValnoVo.TCCNode>().Select(n => n.ccData).OfType<ValnoVo.ITCCData_DBMapped>();
            int pLinkCCScheduleTimerSmallCount = 0;
            int pLinkCCFSMOutdoorConnectorCount = 0;
            int pLinkCCWebControllerCount = 0;

            string pLinkCCOutdoorSmallModel = string.Empty;
            string pLinkCCLonWorksHubModel = string.Empty;
            string pLinkCCOnOffSmallModel = string.Empty;
            string pLinkCCIntelligentSmallModel = string.Empty;
            string pLinkCCScheduleTimerSmallModel = string.Empty;
            string pLinkCCFSMOutdoorConnectorModel = string.Empty;
            string pLinkCCWebControllerModel = string.Empty;

            int pLinkCCOutdoorSmallCount = 0;

            // When the link node itself is a cool/heat selector, it counts as one FSM outdoor
            // connector.
            if (linkNode.ccData != null) {
                if (linkNode.ccData.CCType == ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR) {
                    pLinkCCFSMOutdoorConnectorCount++;
                    pLinkCCFSMOutdoorConnectorModel = linkNode.ccData.partModel;
                }
            }


            
            foreach (var row in linkNode.Nodes) {
                if (row is ValnoVo.TCCNode) {
                    var subNode = (ValnoVo.TCCNode)row;
                    if (subNode.ccData is ValnoVo.ITCCData_DBMapped) {
                        continue;
                    }
                    // The ccData of each TCCNode child must be non-null. A null fails the "is"
                    // test above, and reading CCType then throws. When several children match, the
                    // last SYSTEM child and the last partModel seen in each category win. SMALL_CC
                    // types missing from the switch are neither counted nor drawn.
                    if (subNode.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM) {
                        SystemControllerNode = subNode;
                    } else if (subNode.ccData.CCClass == ValnoVo.TCCData.eCCClass.OU_INTERFACE) {
                        pLinkCCOutdoorSmallCount += 1;
                        pLinkCCOutdoorSmallModel = subNode.ccData.partModel;
                    } else if (subNode.ccData.CCClass == ValnoVo.TCCData.eCCClass.SMALL_CC) {
                        switch (subNode.ccData.CCType) {
                            case ValnoVo.TCCData.eCCType.LONWORKS:
                                pLinkCCLonWorksHubCount += 1;
                                pLinkCCLonWorksHubModel = subNode.ccData.partModel;
                                break;
                            case ValnoVo.TCCData.eCCType.ON_OFF:
                                pLinkCCOnOffSmallCount += 1;
                                pLinkCCOnOffSmallModel = subNode.ccData.partModel;
                                break;
                            case ValnoVo.TCCData.eCCType.IU_SP:
                                pLinkCCIntelligentSmallCount += 1;
                                pLinkCCIntelligentSmallModel = subNode.ccData.partModel;
                                break;
                            case ValnoVo.TCCData.eCCType.SCHEDULE_TIMER:
                                pLinkCCScheduleTimerSmallCount += 1;
                                pLinkCCScheduleTimerSmallModel = subNode.ccData.partModel;
                                break;
                            case ValnoVo.TCCData.eCCType.WEB_CONTROLLER:
                                pLinkCCWebControllerCount += 1;
                                pLinkCCWebControllerModel = subNode.ccData.partModel;
                                break;
                        }
                    }
                }
            }

            var first = true;
            int pLinkCCBigCount = dbMappedControls.Count();
            
            // For an FSM link only the cool/heat selector connectors count. Otherwise every
            // category is counted, with DB-mapped controls counted one by one. The groups drawn
            // below add up to this total, so the line to the page centre is drawn exactly once,
            // after the last group.
            int linkCCCount = isFSMLink ? pLinkCCFSMOutdoorConnectorCount : pLinkCCLonWorksHubCount + pLinkCCOnOffSmallCount + pLinkCCIntelligentSmallCount + pLinkCCBigCount + pLinkCCScheduleTimerSmallCount + pLinkCCOutdoorSmallCount + pLinkCCWebControllerCount;
            var linkCCPrintedCount = 0;
            // When there are no devices, a bare line joins the S-Net start to the page centre, or
            // to the FSM offset on an FSM link.
            if (linkCCCount == 0 && standalone == false) {
                if (isFSMLink) {
                    DrawLine(e, new PointF(lineX1, y + linkStartX), new PointF(pageCenter - fsmLinkOffsetX, y + linkStartX), Color.Black, 0.1f);
                } else {
                    DrawLine(e, new PointF(lineX1, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                }
            } else {
                // The groups are always drawn in this order: LonWorks, On/Off, intelligent,
                // DB-mapped, schedule timer, outdoor, web controller. Each group takes a slot of
                // linkSpacing, and the next slot starts where the last one ended. For example, on
                // an S-Net A link the first slot has lineX1 115 and lineX2 125, and the second has
                // lineX1 125 and lineX2 182.
                if (isFSMLink == false) {
                    if (pLinkCCLonWorksHubCount > 0) {
                        // The flag is true for every group after the first, and true for the first
                        // group as well when the link has a big central controller.
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.LONWORKS, pLinkCCLonWorksHubCount, linkHasBigCC || (first == false), pLinkCCLonWorksHubModel);
                        linkCCPrintedCount += pLinkCCLonWorksHubCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }

                    if (pLinkCCOnOffSmallCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.ON_OFF, pLinkCCOnOffSmallCount, linkHasBigCC || (first == false), pLinkCCOnOffSmallModel);
                        linkCCPrintedCount += pLinkCCOnOffSmallCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }


                    if (pLinkCCIntelligentSmallCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.IU_SP, pLinkCCIntelligentSmallCount, linkHasBigCC || (first == false), pLinkCCIntelligentSmallModel);
                        linkCCPrintedCount += pLinkCCIntelligentSmallCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }

                    // There is one slot per distinct Id. The model shown is taken from the first
                    // control in the group, and the count covers the whole group.
                    foreach (var ccControls in dbMappedControls.GroupBy(c => c.Id)) {
                        var model = ccControls.First().DataObject.Model;
                        var count = ccControls.Count();
                        printSmallCentral_DBMapped(e, first, linkStartX, lineX2, lineX1, y, ccControls.First(), count, linkHasBigCC || (first == false), model);
                        linkCCPrintedCount += count;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }

                    if (pLinkCCScheduleTimerSmallCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.SCHEDULE_TIMER, pLinkCCScheduleTimerSmallCount, linkHasBigCC || (first == false), pLinkCCScheduleTimerSmallModel);
                        linkCCPrintedCount += pLinkCCScheduleTimerSmallCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }

                    if (pLinkCCOutdoorSmallCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.OU_SP, pLinkCCOutdoorSmallCount, linkHasBigCC || (first == false), pLinkCCOutdoorSmallModel);
                        linkCCPrintedCount += pLinkCCOutdoorSmallCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        // This 57 matches linkSpacing.
                        lineX2 = lineX2 + 57;
                        first = false;
                    }

                    if (pLinkCCWebControllerCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.WEB_CONTROLLER, pLinkCCWebControllerCount, linkHasBigCC || (first == false), pLinkCCWebControllerModel);
                        linkCCPrintedCount += pLinkCCWebControllerCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }

                } else {
                    if (pLinkCCFSMOutdoorConnectorCount > 0) {
                        printSmallCentral(e, first, linkStartX, lineX2, lineX1, y, ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR, pLinkCCFSMOutdoorConnectorCount, linkHasBigCC || (first == false), pLinkCCFSMOutdoorConnectorModel);
                        linkCCPrintedCount += pLinkCCFSMOutdoorConnectorCount;
                        lineX1 = lineX2;
                        if (linkCCPrintedCount == linkCCCount) {
                            // The FSM link line stops fsmLinkOffsetX short of the page centre,
                            // which leaves room for the connectors.
                            DrawLine(e, new PointF(lineX1 + linkHLineLength, y + linkStartX), new PointF(pageCenter - fsmLinkOffsetX, y + linkStartX), Color.Black, 0.1f);
                        }
                        lineX2 = lineX2 + linkSpacing;
                        first = false;
                    }
                }
            }

            var first2 = true;
            //If the connection is empty, draw just the line without a device
            if (isLinkEmpty(linkNode)) {
                if (printCommsAdaptorWireForSNetB) {
                    gr.DrawLine(new PointF(107, y + 20f + 5), new PointF(107, y + projectWiringSystemHeight), Color.Black, 0.5f);
                }

                if (isSNetNumberB) {
                    gr.DrawLine(new PointF(107, y), new PointF(107, y + 20), Color.Black, 0.5f);
                }

                if (printRS485 && isSNetNumberB) {
                    gr.DrawLine(new PointF(100 - projectWiringSlope, y), new PointF(100 - projectWiringSlope, y + projectWiringSystemHeight), Color.Black, 0.5f);
                }
                

                y += projectWiringSystemHeight;
            } else {
                // Only children whose data is TCCData_System are drawn as rows. Each one moves y
                // on by projectWiringSystemHeight.
                foreach (var systemNode in linkNode.Nodes.OfType<ValnoVo.TCCNode>()) {
                    var systemData = systemNode.ccData as ValnoVo.TCCData_System;
                    if (systemData != null) {

                        var controlledSystem = systemData.systemObj;

                        // A page break happens only before a system that is listed in
                        // systemPageBreakers and is not the first system of this link. The
                        // connectors are drawn with the old y before pageBreak so that they close
                        // off the current page. After the break, y restarts at pageBreakTopMargin
                        // and the connectors are drawn again to open the new page. linkNode.ccData
                        // must be non-null here because its CCType is read.
                        if (systemPageBreakers.Contains(systemNode) && first2 == false) {
                            pageNo += 1;


                            if ((standalone == false) && isFSMLink) {
                                var fsmLineY = y + linkStartX;
                                if (first2 == false) {
                                    fsmLineY = y - fsmOutdoorConnectorOffsetY;
                                }
                                gr.DrawLine(new PointF(pageCenter - fsmLinkOffsetX, fsmLineY), new PointF(pageCenter - fsmLinkOffsetX, y), Color.Black, 0.5f);
                            }
                            
                            //Draw outdoor connectors for next page without system/Link
                            printProjectWiringConnectors(e, ref y, printRS485, printCommsAdaptorWireForSNetB, true, true, linkNode.ccData.CCType);

                            pageBreak(e);
            
                            //draw page border
                            DrawPageBorderWiringDiagramNextPages(e);

                            y = pageBreakTopMargin;

                            printProjectWiringConnectors(e, ref y, printRS485, printCommsAdaptorWireForSNetB, true, false, linkNode.ccData.CCType);
                        }


                        if (standalone == false) {
                            if (isFSMLink) {
                                var fsmLineY = y + linkStartX;
                                if (first2 == false) {
                                    fsmLineY = y - fsmOutdoorConnectorOffsetY;
                                }
                                gr.DrawLine(new PointF(pageCenter - fsmLinkOffsetX, fsmLineY), new PointF(pageCenter - fsmLinkOffsetX, y + projectWiringSystemHeight - 30 - fsmOutdoorConnectorOffsetY), Color.Black, 0.5f);
                            } else {
                                // Every system after the first gets a jog at the page centre. It
                                // goes up from y+20 to y+10, right by 20, then up to y, where it
                                // meets the branch left by the previous row.
                                if (first2 == false) {
                                    gr.DrawLine(new PointF(pageCenter, y + 20f), new PointF(pageCenter, y + 10), Color.Black, 0.5f);
                                    gr.DrawLine(new PointF(pageCenter, y + 10), new PointF(pageCenter + 20, y + 10), Color.Black, 0.5f);
                                    gr.DrawLine(new PointF(pageCenter + 20, y + 10), new PointF(pageCenter + 20, y), Color.Black, 0.5f);
                                }
                                gr.DrawLine(new PointF(pageCenter, y + 20f), new PointF(pageCenter, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);
                                gr.DrawLine(new PointF(pageCenter, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 10, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);
                                gr.DrawLine(new PointF(pageCenter + 10, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 10 + projectWiringSlope, y + projectWiringSystemHeight - 10 - projectWiringSlope), Color.Black, 0.5f);
                            }
                        }

                        // The trunk carries on to the bottom of the row, toward the next system,
                        // only when the link has a system controller and this row is not it.
                        if ((SystemControllerNode != null) && (systemNode != SystemControllerNode) && (isFSMLink == false)) {
                            gr.DrawLine(new PointF(pageCenter + 10 + projectWiringSlope, y + projectWiringSystemHeight - 10 - projectWiringSlope), new PointF(pageCenter + 10 + projectWiringSlope, y + projectWiringSystemHeight), Color.Black, 0.5f);
                        }

                        //draw outdoor
                        if (controlledSystem.LegacyModel.OutdoorUnits.Count == 0) {
                            printCentralControlsOU(e, null, controlledSystem.LegacyModel, pageCenter + 10, y, controlledSystem.LegacyModel.OutdoorUnits.Count, isFSMLink);
                        } else {
                            printCentralControlsOU(e, (TOutdoor)controlledSystem.LegacyModel.OutdoorUnits[0], controlledSystem.LegacyModel, pageCenter + 10, y, controlledSystem.LegacyModel.OutdoorUnits.Count, isFSMLink);
                        }

                        // The RS485 wire at 100 minus the slope is drawn on every row except the
                        // first row of an S-Net A link.
                        if (printRS485 && (!first2 || isSNetNumberB)) {
                            gr.DrawLine(new PointF(100 - projectWiringSlope, y), new PointF(100 - projectWiringSlope, y + projectWiringSystemHeight), Color.Black, 0.5f);
                        }

                        // On the first row the comms adaptor wire starts at y+25, below the link
                        // label area. Later rows need it at full height so the wire stays
                        // continuous.
                        if (printCommsAdaptorWireForSNetB) {
                            if (first2) {
                                gr.DrawLine(new PointF(107, y + 20f + 5), new PointF(107, y + projectWiringSystemHeight), Color.Black, 0.5f);
                            } else {
                                gr.DrawLine(new PointF(107, y), new PointF(107, y + projectWiringSystemHeight), Color.Black, 0.5f);
                            }
                        }
                        
                        if (isSNetNumberB && first2) {
                            gr.DrawLine(new PointF(107, y), new PointF(107, y + 20), Color.Black, 0.5f);
                        }

                        //draw interface adaptors-----------------------------------------------
                        var deltaXForInterfaceAdaptorDraw = (float)60;
                        var deltaXForIndoorDraw = (float)110;
                        if (controlledSystem.InterfaceAdaptors.Count > 0) {
                            deltaXForInterfaceAdaptorDraw = deltaXForInterfaceAdaptorDraw + 60;
                            deltaXForIndoorDraw = deltaXForIndoorDraw + 70;

                            gr.DrawLine(new PointF(pageCenter + 10 + projectWiringSlope, y + projectWiringSystemHeight - 10 - projectWiringSlope), new PointF(pageCenter + 10 + projectWiringSlope + projectWiringSlope, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);

                            gr.DrawLine(new PointF(pageCenter + 10 + projectWiringSlope + projectWiringSlope, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 70, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);
                            gr.DrawLine(new PointF(pageCenter + 70, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 70, y + 20), Color.Black, 0.5f);
                            
                            gr.DrawLine(new PointF(pageCenter + 70, y + 20), new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2 - projectWiringSlope, y + 20), Color.Black, 0.5f);
                            gr.DrawLine(new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2 - projectWiringSlope, y + 20), new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2, y + 20 + projectWiringSlope), Color.Black, 0.5f);
                            gr.DrawLine(new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2, y + 20 + projectWiringSlope), new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2 + projectWiringSlope, y + 20), Color.Black, 0.5f);
                            gr.DrawLine(new PointF(pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2 + projectWiringSlope, y + 20), new PointF(pageCenter + 100 + linkStartY / 2 - projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), Color.Black, 0.5f);

                            // The adaptor is centred at pageCenter + 70 + 60 = pageCenter + 130.
                            // Its 30-wide image starts 15 to the left of that.
                            var pIntAdaptUnitXCoord = pageCenter + 70 + deltaXForInterfaceAdaptorDraw / 2;
                            // A missing adaptor image only skips the picture. The model name is
                            // still printed.
                            if (TDXFPrinter.INT_ADAPT != null) {
                                printImage(e, TDXFPrinter.INT_ADAPT,
                                           (pIntAdaptUnitXCoord - ((int)linkStartY / 2)),
                                           y + 20 + projectWiringSlope, linkStartY, false);
                            }

                            float pIntAdaptMountTextYAdjust = 15;

                            // Only the model of the first adaptor is shown. When there are
                            // several, an "(xN)" label is placed 15 above it.
                            var designationStr = controlledSystem.InterfaceAdaptors.First().ModelName;
                            gr.DrawString(controlledSystem.InterfaceAdaptors.First().ModelName, Color.Black, new RectangleF(pIntAdaptUnitXCoord - gr.MeasureString(designationStr).Width / 2, y + 65 + pIntAdaptMountTextYAdjust + projectWiringSlope - gr.MeasureString("X").Height * 2, gr.MeasureString(controlledSystem.InterfaceAdaptors.First().ModelName).Width, gr.MeasureString(controlledSystem.InterfaceAdaptors.First().ModelName).Height), BorderSide.None);
                            if (controlledSystem.InterfaceAdaptors.Count > 1) {
                                var designationStrMulti = "(x" + controlledSystem.InterfaceAdaptors.Count + ")";
                                gr.DrawString(designationStrMulti, Color.Black, new RectangleF(pIntAdaptUnitXCoord - gr.MeasureString(designationStrMulti).Width / 2, y + 50 + pIntAdaptMountTextYAdjust + projectWiringSlope - gr.MeasureString("X").Height * 2, gr.MeasureString(designationStrMulti).Width, gr.MeasureString(designationStrMulti).Height), BorderSide.None);
                            }

                            gr.DrawLine(new PointF(pageCenter + 100 + linkStartY / 2 - projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), new PointF(pageCenter + 100 + linkStartY / 2 + deltaXForInterfaceAdaptorDraw, y + 20 + projectWiringSlope), Color.Black, 0.5f);
                        }
                        //----------------------------------------

                        var indoorsList = controlledSystem.LegacyModel.DrawingObjects.OfType<TIndoor>().ToList();
                        var firstIndoor = indoorsList.FirstOrDefault();
                        var secondIndoor = indoorsList.Count() > 1 ? indoorsList.Skip(1).FirstOrDefault() : null;
                        //draw Indoor Units--------------------------------------------------------
                        if (indoorsList.Count > 0) {
                            // Without an adaptor, the trunk to the first indoor unit is drawn
                            // here. With one, the adaptor branch above has already drawn it.
                            if (controlledSystem.InterfaceAdaptors.Count == 0) {
                                gr.DrawLine(new PointF(pageCenter + 10 + projectWiringSlope, y + projectWiringSystemHeight - 10 - projectWiringSlope), new PointF(pageCenter + 10 + projectWiringSlope + projectWiringSlope, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);

                                gr.DrawLine(new PointF(pageCenter + 10 + projectWiringSlope + projectWiringSlope, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 70, y + projectWiringSystemHeight - 10), Color.Black, 0.5f);
                                gr.DrawLine(new PointF(pageCenter + 70, y + projectWiringSystemHeight - 10), new PointF(pageCenter + 70, y + 20), Color.Black, 0.5f);

                                gr.DrawLine(new PointF(pageCenter + 70, y + 20), new PointF(pageCenter + 100 + linkStartY / 2 - projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), Color.Black, 0.5f);
                                gr.DrawLine(new PointF(pageCenter + 100 + linkStartY / 2 - projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), new PointF(pageCenter + 100 + linkStartY / 2 + deltaXForInterfaceAdaptorDraw, y + 20 + projectWiringSlope), Color.Black, 0.5f);
                            }

                            // Only the first two indoor units get images. With three or more, a
                            // dashed run and an "(xN)" label giving the total count stand for the
                            // rest.
                            if (secondIndoor != null) {
                                gr.DrawLine(new PointF(pageCenter + 100 + linkStartY / 2 + deltaXForInterfaceAdaptorDraw, y + 20 + projectWiringSlope), new PointF(pageCenter + 100 + linkStartY / 2 + projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), Color.Black, 0.5f);

                                if (indoorsList.Count > 2) {
                                    gr.DrawLine(new PointF(pageCenter + 100 + linkStartY / 2 + projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), new PointF(pageCenter + 143 + deltaXForInterfaceAdaptorDraw, y + 20), Color.Black, 0.5f);

                                    var designationStr = "(x" + indoorsList.Count + ")";
                                    gr.DrawString(designationStr, Color.Black, new RectangleF(pageCenter + 170 + gr.MeasureString(designationStr).Width / 2 + deltaXForInterfaceAdaptorDraw, y + projectWiringSystemHeight / 2 - gr.MeasureString(designationStr).Height, gr.MeasureString(designationStr).Width, gr.MeasureString(designationStr).Height), BorderSide.None);

                                    // The dashes are 3 long, one every 10. Without an adaptor they
                                    // run from pageCenter+210 to pageCenter+310, which gives 10
                                    // dashes. With one they run from +270 to +380, which gives 11.
                                    for (float i = pageCenter + 150 + deltaXForInterfaceAdaptorDraw; i < pageCenter + 200 + deltaXForIndoorDraw; i = i + 10f) {
                                        gr.DrawLine(new PointF(i, y + 20), new PointF(i + 3, y + 20), Color.Black, 0.5f);
                                    }

                                    gr.DrawLine(new PointF(pageCenter + 200 + deltaXForIndoorDraw, y + 20), new PointF(pageCenter + 210 + linkStartY / 2 - projectWiringSlope + deltaXForIndoorDraw, y + 20), Color.Black, 0.5f);
                                } else {
                                    gr.DrawLine(new PointF(pageCenter + 100 + linkStartY / 2 + projectWiringSlope + deltaXForInterfaceAdaptorDraw, y + 20), new PointF(pageCenter + 210 + linkStartY / 2 - projectWiringSlope + deltaXForIndoorDraw, y + 20), Color.Black, 0.5f);
                                }
                                gr.DrawLine(new PointF(pageCenter + 210 + linkStartY / 2 - projectWiringSlope + deltaXForIndoorDraw, y + 20), new PointF(pageCenter + 210 + linkStartY / 2 + deltaXForIndoorDraw, y + 20 + projectWiringSlope), Color.Black, 0.5f);
                            }

                            double ratio = 1;
                            // firstIndoor is non-null here because the list has at least one item.
                            // A null bitmap only skips the picture.
                            Bitmap bm = TDXFPrinter.getIndoorBMP(firstIndoor.IndoorDataObject.model, _sa.TALVATOData, ref ratio);
                            if (bm != null) {
                                printImage(e, bm, pageCenter + 100 + deltaXForInterfaceAdaptorDraw, y + 20 + projectWiringSlope, linkStartY, false);
                            }

                            float pIndUnitMountTextYAdjust = 15;
                            gr.DrawString(firstIndoor.IndoorDataObject.model, Color.Black, new RectangleF(pageCenter + 100 + deltaXForInterfaceAdaptorDraw + linkStartY / 2 - gr.MeasureString(firstIndoor.IndoorDataObject.model).Width / 2, y + 20 + 45 + pIndUnitMountTextYAdjust + projectWiringSlope - gr.MeasureString("X").Height * 2, gr.MeasureString(firstIndoor.IndoorDataObject.model).Width, gr.MeasureString(firstIndoor.IndoorDataObject.model).Height), BorderSide.None);

                            // The second unit is drawn only when it is a different object from the
                            // first.
                            if ((secondIndoor != null) && (firstIndoor != secondIndoor)) {
                                bm = TDXFPrinter.getIndoorBMP(secondIndoor.IndoorDataObject.model, _sa.TALVATOData, ref ratio);
                                if (bm != null) {
                                    printImage(e, bm, pageCenter + 210 + deltaXForIndoorDraw, y + 20 + projectWiringSlope, linkStartY, false);
                                }

                                gr.DrawString(secondIndoor.IndoorDataObject.model, Color.Black, new RectangleF(pageCenter + 210 + deltaXForIndoorDraw + linkStartY / 2 - gr.MeasureString(secondIndoor.IndoorDataObject.model).Width / 2, y + 20 + pIndUnitMountTextYAdjust + 45 + projectWiringSlope - gr.MeasureString("X").Height * 2, gr.MeasureString(secondIndoor.IndoorDataObject.model).Width, gr.MeasureString(secondIndoor.IndoorDataObject.model).Height), BorderSide.None);
                            }
                        }
                        //-------------------------------------------------------------------------
                        first2 = false;
                        y += projectWiringSystemHeight;
                    }
                }
            }
            return printLink;
        }

        /// <summary>
        /// This draws one level-3 controller slot and chains it to the previous one through the ref
        /// arguments. Callers must pass the same deltaX, prevX, first and pL3Count to every call.
        /// For example, the first call draws at 150 and leaves deltaX at 65, and the second draws
        /// at 215.
        /// </summary>
        private void printLevel3Controller(int pCount, int pControllerType, bool pHasScheduleTimer, CreateAreaEventArgs e, float y, bool isSNetNumberB, bool printSNetInWire, float VAdjust, ref float deltaX, ref bool first, ref float prevX, ref int pL3Count) {
            var gr = GetGraphics(e);

            // The first slot is fed from the S-Net wire, at x 107 for B and 115 otherwise, but
            // only when printSNetInWire is set. Later slots are joined to the right edge of the
            // previous slot.
            if (first) {
                if (printSNetInWire) {
                    if (isSNetNumberB) {
                        gr.DrawLine(new PointF(107, y + VAdjust), new PointF(150, y + VAdjust), Color.Black, 0.5f);
                    } else {
                        gr.DrawLine(new PointF(115, y + VAdjust), new PointF(150, y + VAdjust), Color.Black, 0.5f);
                    }
                }
            } else {
                gr.DrawLine(new PointF(prevX + 8 + 8, y + VAdjust), new PointF(150f + deltaX, y + VAdjust), Color.Black, 0.5f);
                gr.DrawLine(new PointF(prevX + 8, y + 8 + VAdjust), new PointF(prevX + 8 + 8, y + VAdjust), Color.Black, 0.5f);

            }

            // The diagonal drop into the slot is left out only on the first slot when there is no
            // S-Net wire.
            if (printSNetInWire || (first == false)) {
                gr.DrawLine(new PointF(150f + deltaX, y + VAdjust), new PointF(150f + deltaX + 8, y + 8 + VAdjust), Color.Black, 0.5f);
            }

            const float lCCY = 20;
            string pSystemControllerString;
            // Any controller type other than ON_OFF is drawn as a system controller.
            if (pControllerType == (int)ValnoVo.TCCData.eCCType.ON_OFF) {
                printImage(e, TDXFPrinter.ON_OFF, 150f + deltaX, y + lCCY + VAdjust - 3, 16, true);
                pSystemControllerString = _sa.txt.OnOff__Controller;
            } else {
                printImage(e, TDXFPrinter.SYS_CON, 150f + deltaX, y + lCCY + VAdjust - 3, 16, true);
                pSystemControllerString = _sa.txt.System__Controller;
            }
            printMultiLineString(e, 150f + deltaX + 17, y + lCCY + VAdjust - 8 - 3, pSystemControllerString);

            // The schedule timer sits 25 below the controller and is joined to it by a vertical
            // line.
            if (pHasScheduleTimer) {
                gr.DrawLine(new PointF(150f + deltaX + 8, y + lCCY + VAdjust - 3 + 8), new PointF(150f + deltaX + 8, y + lCCY + 25 + VAdjust - 8), Color.Black, 0.5f);
                printImage(e, TDXFPrinter.SCH_CON, 150f + deltaX, y + lCCY + 25 + VAdjust, 16, true);
                printMultiLineString(e, 150f + deltaX + 17, y + lCCY + 25 + VAdjust - 8, PP_translator.getString(512));
            }

            if (pCount > 1) {
                printMultiLineString(e, 150f + deltaX + 17, y + lCCY + 16 + VAdjust - 8, "(x" + pCount + ")");
            }

            prevX = 150f + deltaX;
            deltaX = deltaX + 65;
            first = false;
            pL3Count += 1;
        }

        /// <summary>
        /// The icon is 16 wide at x 100, so both text lines are centred on x 108. The title sits
        /// above the part model, and both sit above the icon.
        /// </summary>
        private void printIntelligentController(CreateAreaEventArgs e, float y, ValnoVo.TCCNode controllerNode) {
            var gr = GetGraphics(e);
            var pString = PP_translator.getString(216);

            printImage(e, TDXFPrinter.INT_CON, 100, y, 16, false);
            
            var pNameText = controllerNode.ccData.partModel;
            gr.DrawString(pString, Color.Black, new RectangleF(100 - gr.MeasureString(pString).Width / 2 + 8, y - 12 - gr.MeasureString(pString).Height, gr.MeasureString(pString).Width, gr.MeasureString(pString).Height), BorderSide.None);
            gr.DrawString(pNameText, Color.Black, new RectangleF(100 - gr.MeasureString(pNameText).Width / 2 + 8, y - 12, gr.MeasureString(pNameText).Width, gr.MeasureString(pNameText).Height), BorderSide.None);
        }
    }
}
