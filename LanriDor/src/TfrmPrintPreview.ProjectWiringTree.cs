/*
 * Lays out the project wiring tree for printing in two passes over the same controller lists. The
 * first pass walks AMY, web, intelligent, emergency-shutdown, link and system controllers in that
 * order. It moves a running vertical position by fixed row heights and records in a list each node
 * whose row would run past the bottom of the printable page. The second pass resets the position
 * and calls one print method per group. Before drawing a node, each print method checks that list
 * (directly or through isFirstSystemPageBreaker) and starts a new bordered page when the node is
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LanriDor.Properties;

using Vrf.Actions;

using DevExpress.XtraPrinting;
using Vrf.Presentation;
using DevExpress.XtraEditors;
using Apitron.PDF.Rasterizer;
using System.Security.Cryptography;
using ValnoVo;
namespace LanriDor
{
    public partial class TfrmPrintPreview : Form
    {
        /// <summary>
        /// Measures the rows under one comms adaptor, or under a system passed in its place, and
        /// adds them to tY. A node that is a leaf or a SYSTEM counts as one row. Otherwise each
        /// SYSTEM under a LINK child is one row, and a link without systems is one row. Whenever a
        /// row spills over, the node is added to systemPageBreakers, pageNo goes up and tY restarts
        /// on the new page.
        /// </summary>
        void calcCommsAdaptorHeight(ValnoVo.TCCNode caNode, bool firstCA, bool AMY, ref float tY, ref int pageNo, DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers)
        {
            // Only the page height from ClientPageSize is read here; nothing is drawn.
            DevExpress.XtraPrinting.BrickGraphics graph = GetGraphics(e);

            // Cleared after the first TCCNode child is handled, so the extra 70-unit allowance
            // applies only to breaks hit while measuring that first child. In the leaf branch it
            // is still true.
            bool firstTime = true;

            // A system passed in directly, as the link measuring loop does, takes this single-row
            // branch.
            if (caNode.Nodes.Count == 0 || caNode.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
            {
                tY = tY + projectWiringSystemHeight;
                // A break happens once the running position leaves less than one row below it.
                // Example with a page height of 700 and a row height of 50: tY 620 becomes 670,
                // which is over 650, so it breaks.
                if (tY > graph.ClientPageSize.Height - projectWiringSystemHeight)
                {
                    // The node recorded is the one whose row crossed the limit, so the print pass
                    // breaks just before drawing it.
                    systemPageBreakers.Add(caNode);

                    pageNo++;
                    // After a break the spilled row is counted again on the new page: top margin
                    // plus one row.
                    tY = pageBreakTopMargin;
                    tY += projectWiringSystemHeight;
                    if (firstTime)
                    {
                        if (firstCA)
                        {
                            if (AMY)
                            {
                                // Only the first adaptor of an AMY controller gets this 70 after a
                                // break, matching the 70 the AMY leaf case in
                                // printProjectWiringTreeView adds after its own breaks.
                                tY = tY + 70;
                            }
                        }
                    }
                }
            }
            else
            {
                // Only LINK children add rows; other child types add nothing but still clear
                // firstTime.
                foreach (var node in caNode.Nodes)
                {
                    if (node is ValnoVo.TCCNode)
                    {
                        ValnoVo.TCCNode lnNode = node as ValnoVo.TCCNode;
                        if (lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.LINK)
                        {
                            // Set once any SYSTEM is found under this link, so the single fallback
                            // row below is not added on top of the system rows.
                            bool hasSystem = false;
                            //Has Link with systems.
                            foreach (var lnode in lnNode.Nodes)
                            {
                                if (lnode is ValnoVo.TCCNode)
                                {
                                    ValnoVo.TCCNode _node = lnode as ValnoVo.TCCNode;
                                    if (_node.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
                                    {
                                        hasSystem = true;
                                        tY = tY + projectWiringSystemHeight;
                                        if (tY > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                        {
                                            // Here the system, not its link, is recorded, so the
                                            // print pass breaks in the middle of the link's
                                            // systems.
                                            systemPageBreakers.Add(_node);

                                            pageNo++;
                                            tY = pageBreakTopMargin;
                                            tY += projectWiringSystemHeight;
                                            if (firstTime)
                                            {
                                                if (firstCA)
                                                {
                                                    if (AMY)
                                                    {
                                                        tY = tY + 70;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // A link with no systems still takes one row of its own and can itself
                            // become the break point.
                            if (!hasSystem)
                            {
                                tY = tY + projectWiringSystemHeight;
                                if (tY > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                {
                                    systemPageBreakers.Add(lnNode);

                                    pageNo++;
                                    tY = pageBreakTopMargin;
                                    tY += projectWiringSystemHeight;
                                    if (firstTime)
                                    {
                                        if (firstCA)
                                        {
                                            if (AMY)
                                            {
                                                tY = tY + 70;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Cleared for every TCCNode child, whether or not it was a link.
                        firstTime = false;
                    }
                }
            }
        }
        #region Print Wiring diagram TreeView data.
        /// <summary>
        /// The system argument is not passed on; the whole tree from _tvControls is printed.
        /// </summary>
        public void printProjectWiringTreeView(DevExpress.XtraPrinting.CreateAreaEventArgs e, TSystem system)
        {
            printProjectWiringTreeView(e);
        }

        /// <summary>
        /// Main entry for one CreateArea call. It measures every controller group to fill
        /// procSystemPageBreakers, then prints the groups in the same order with the position
        /// reset.
        /// </summary>
        public void printProjectWiringTreeView(DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            DevExpress.XtraPrinting.BrickGraphics graph = GetGraphics(e);
            graph.Font = ProjectWiringFont;

            // This assignment replaces ProjectWiringFont, so later line heights from
            // graph.Font.GetHeight come from Arial 9 regular.
            graph.Font = new Font("Arial", 9f, FontStyle.Regular);

            // Emptied at the start of each render of the tree.
            projectWiringConnectors.Clear();

            // Page 0 border for the first page; later pages get
            // DrawPageBorderWiringDiagramNextPages after each pageBreak.
            DrawPageBorder(0, graph);

            // Handed to getStartControllers; the list that drives page breaks during printing is
            // procSystemPageBreakers below.
            List<ValnoVo.TCCNode> systemPageBreakers = new List<ValnoVo.TCCNode>();
            // Six lists, one per top-level controller type found in _tvControls, each walked once
            // to measure and once to print.
            List<TPrintControlContainer> startAMYs = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.AMY, systemPageBreakers);
            List<TPrintControlContainer> startICs = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.INTELLIGENT_CONTROLLER, systemPageBreakers);
            List<TPrintControlContainer> startWCs = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.WEB_CONTROLLER, systemPageBreakers);
            List<TPrintControlContainer> startESs = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.EMERGENCY_SHUTDOWN, systemPageBreakers);
            List<TPrintControlContainer> startLinks = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.LINK, systemPageBreakers);
            List<TPrintControlContainer> startSystems = getStartControllers(_tvControls, ValnoVo.TCCData.eCCType.SYSTEM, systemPageBreakers);

            // Measuring-pass position and page count; both are reset before printing starts.
            float y = pageBreakTopMargin;
            int pageNo = 1;

            List<ValnoVo.TCCNode> procSystemPageBreakers = new List<TCCNode>();

            // The slope offset is added once, ahead of the first AMY block, only when there is at
            // least one AMY.
            if (startAMYs.Count > 0)
            {
                y += projectWiringSlope;
            }

            foreach (var element in startAMYs)
            {
                // Each AMY block reserves 150 units before its own rows.
                y += 150f;
                TPrintControlContainer startAMY = element;

                // An AMY with no children is one row. On a break, the restart adds the row, 70 and
                // the slope, the same offsets an AMY gets at the top of the first page.
                if (startAMY.mainController.Nodes.Count == 0)
                {
                    y += projectWiringSystemHeight;
                    if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                    {
                        procSystemPageBreakers.Add(startAMY.mainController);
                        pageNo++;
                        y = pageBreakTopMargin;
                        y += projectWiringSystemHeight;
                        y += 70;
                        y += projectWiringSlope;
                    }
                }
                else
                {
                    bool firstTime = true;
                    // Only comms adaptor children are measured here. firstTime lets only the first
                    // adaptor get the AMY allowance after a break.
                    foreach (var node in startAMY.mainController.Nodes.OfType<TCCNode>())
                    {
                        if (node.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM ||
                            node.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                        {
                            calcCommsAdaptorHeight(node, firstTime, true, ref y, ref pageNo, e, procSystemPageBreakers);
                            firstTime = false;
                        }
                    }

                    // Height of one text line in the Arial 9 font set above.
                    float itemHeight = graph.Font.GetHeight();

                    // Adds one text line per PAimsModuleNode child plus three more lines. Example:
                    // two module nodes and a line height of 14 give 5 × 14 = 70 units.
                    y = y + itemHeight * (startAMY.mainController.Nodes.OfType<PAimsModuleNode>().Count() + 3);
                    // This check uses a one-line margin instead of a row. On a break the AMY
                    // controller itself is recorded and y restarts at the margin without the block
                    // height.
                    if (y > graph.ClientPageSize.Height - itemHeight)
                    {
                        procSystemPageBreakers.Add(startAMY.mainController);
                        y = pageBreakTopMargin;
                        pageNo++;
                    }
                }
            }

            // Web controllers: a leaf is one row. Otherwise only LINK children count, with one row
            // per system under a link, or one row for a link with no systems.
            foreach (var element in startWCs)
            {
                if (element != null)
                {
                    TPrintControlContainer startWC = element;

                    if (startWC.mainController.Nodes.Count == 0)
                    {
                        y = y + projectWiringSystemHeight;
                        if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                        {
                            procSystemPageBreakers.Add(startWC.mainController);
                            pageNo++;
                            y = pageBreakTopMargin;
                            y += projectWiringSystemHeight;
                        }
                    }
                    else
                    {
                        // The loop variable is typed TCCNode, so every child of a web controller
                        // is cast to it.
                        foreach (ValnoVo.TCCNode node in startWC.mainController.Nodes)
                        {
                            if (node.ccData.CCType == ValnoVo.TCCData.eCCType.LINK)
                            {
                                bool haveSystem = false;
                                foreach (var _node in node.Nodes)
                                {
                                    if (_node is ValnoVo.TCCNode)
                                    {
                                        ValnoVo.TCCNode system = _node as ValnoVo.TCCNode;
                                        if (system.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
                                        {
                                            haveSystem = true;
                                            y = y + projectWiringSystemHeight;
                                            if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                            {
                                                procSystemPageBreakers.Add(system);
                                                pageNo++;
                                                y = pageBreakTopMargin;
                                                y += projectWiringSystemHeight;
                                            }
                                        }
                                    }
                                }

                                if (!haveSystem)
                                {
                                    y = y + projectWiringSystemHeight;
                                    if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                    {
                                        procSystemPageBreakers.Add(node);
                                        pageNo++;
                                        y = pageBreakTopMargin;

                                        y += projectWiringSystemHeight;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Intelligent controllers: links are measured as for web controllers, and comms
            // adaptor children go through calcCommsAdaptorHeight.
            foreach (var element in startICs)
            {
                if (element != null)
                {
                    TPrintControlContainer startIC = element;
                    if (startIC.mainController.Nodes.Count == 0)
                    {
                        y = y + projectWiringSystemHeight;
                        if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                        {
                            procSystemPageBreakers.Add(startIC.mainController);
                            pageNo++;
                            y = pageBreakTopMargin;
                            y += projectWiringSystemHeight;
                        }
                    }
                    else
                    {
                        // Shared by both branches below. If a link comes first, later non-link
                        // children add no extra row. Otherwise the first non-link child adds one
                        // row. Children [CA, CA] add one row and then both adaptors; children
                        // [LINK, CA] add only the link rows and the adaptor.
                        bool haveLink = false;
                        foreach(object node in startIC.mainController.Nodes)
                        {
                            if (node is TCCNode)
                            {
                                if ((node as TCCNode).ccData.CCType == ValnoVo.TCCData.eCCType.LINK)
                                {
                                    haveLink = true;
                                    ValnoVo.TCCNode lnNode = (ValnoVo.TCCNode)node;

                                    bool haveSystem = false;
                                    //Has Link with systems.
                                    foreach (var _node in lnNode.Nodes)
                                    {
                                        if (_node is ValnoVo.TCCNode)
                                        {
                                            ValnoVo.TCCNode system = _node as ValnoVo.TCCNode;
                                            if (system.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
                                            {
                                                haveSystem = true;
                                                y = y + projectWiringSystemHeight;
                                                if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                                {
                                                    procSystemPageBreakers.Add(system);
                                                    pageNo++;
                                                    y = pageBreakTopMargin;
                                                    y += projectWiringSystemHeight;
                                                }
                                            }
                                        }
                                    }

                                    if (!haveSystem)
                                    {
                                        y = y + projectWiringSystemHeight;
                                        if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                                        {
                                            procSystemPageBreakers.Add(lnNode);
                                            pageNo++;
                                            y = pageBreakTopMargin;

                                            y += projectWiringSystemHeight;
                                        }
                                    }
                                }
                                else
                                {
                                    if (!haveLink)
                                    {
                                        y = y + projectWiringSystemHeight;
                                        haveLink = true;
                                    }
                                    ValnoVo.TCCNode lnNode = node as ValnoVo.TCCNode;

                                    if (lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO ||
                                        lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM)
                                    {
                                        // firstCA is false, so adaptors under an intelligent
                                        // controller never get the 70-unit allowance.
                                        calcCommsAdaptorHeight(lnNode, false, true, ref y, ref pageNo, e, procSystemPageBreakers);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Emergency shutdowns: a leaf is one row. Otherwise each comms adaptor child is
            // measured with AMY false, so no 70-unit allowance applies.
            foreach (var element in startESs)
            {
                if (element != null)
                {
                    TPrintControlContainer startES = element;

                    if (startES.mainController.Nodes.Count == 0)
                    {
                        y = y + projectWiringSystemHeight;
                        if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                        {
                            procSystemPageBreakers.Add(startES.mainController);
                            pageNo++;
                            y = pageBreakTopMargin;
                            y += projectWiringSystemHeight;
                        }
                    }
                    else
                    {
                        bool firstTime = true;
                        foreach (var node in startES.mainController.Nodes)
                        {
                            if (node is TCCNode)
                            {
                                TCCNode lnNode = node as TCCNode;
                                if (lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO ||
                                    lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM)
                                {
                                    calcCommsAdaptorHeight(lnNode, firstTime, false, ref y, ref pageNo, e, procSystemPageBreakers);
                                    firstTime = false;
                                }
                            }
                        }
                    }
                }
            }

            // Each top-level link adds a gap of pageBreakTopMargin before its rows.
            foreach (var element in startLinks)
            {
                y += pageBreakTopMargin;
                if (element.mainController.Nodes.Count == 0)
                {
                    y = y + projectWiringSystemHeight;
                    if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                    {
                        procSystemPageBreakers.Add(element.mainController);
                        pageNo++;
                        y = pageBreakTopMargin;
                        y += projectWiringSystemHeight;
                    }
                }
                else
                {
                    bool firstTime = true;
                    // Takes the first TCCNode child, so a link with children must have at least
                    // one TCCNode among them.
                    ValnoVo.TCCNode node = element.mainController.Nodes.OfType<ValnoVo.TCCNode>().ToList<ValnoVo.TCCNode>()[0];
                    // When the first child is not a system, it is measured as a comms adaptor.
                    bool firstNode = !(node.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM);
                    if (firstNode)
                    {
                        calcCommsAdaptorHeight(node, firstTime, false, ref y, ref pageNo, e, procSystemPageBreakers);
                        firstTime = false;
                    }

                    // Each SYSTEM child is then measured as a single row through the leaf branch
                    // of calcCommsAdaptorHeight. When firstNode is still true, the first system is
                    // passed over. Example: [CA, S1, S2] measures CA and S2; [S1, S2] measures
                    // both systems.
                    foreach (var _node in element.mainController.Nodes.OfType<ValnoVo.TCCNode>().Where(child => child.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM))
                    {
                        if (firstNode)
                        {
                            firstNode = false;
                            continue;
                        }
                        else
                        {
                            calcCommsAdaptorHeight(_node, firstTime, false, ref y, ref pageNo, e, procSystemPageBreakers);
                            firstTime = false;
                        }
                    }
                }
            }

            // Each standalone system is one row.
            foreach (var element in startSystems)
            {
                y = y + projectWiringSystemHeight;
                if (y > graph.ClientPageSize.Height - projectWiringSystemHeight)
                {
                    procSystemPageBreakers.Add(element.mainController);
                    pageNo++;
                    y = pageBreakTopMargin;
                    y += projectWiringSystemHeight;
                }
            }

            #region System page controllers AMY
            // Restarts at page one, top margin, for the drawing pass.
            pageNo = 1;
            y = pageBreakTopMargin;
            // The print calls run in the same order as the measuring loops. A break recorded
            // during measuring fires when its node is reached here, not at a fixed height.
            printAMYs(e, procSystemPageBreakers, startAMYs, ref y);
            printWCs(e, procSystemPageBreakers, startWCs, ref y);
            printICs(e, procSystemPageBreakers, startICs, ref y);
            printESs(e, procSystemPageBreakers, startESs, ref y);
            printLinks(e, procSystemPageBreakers, startLinks, ref y);
            printSystems(e, procSystemPageBreakers, startSystems, ref y);
            #endregion
        }

        /// <summary>
        /// Sets the printing system to A4 landscape with 100-unit side margins and 50-unit top and
        /// bottom margins. Passing null to GetGraphics makes this work outside a CreateArea
        /// handler.
        /// </summary>
        internal void SetPageSettings()
        {
            DevExpress.XtraPrinting.BrickGraphics graph = GetGraphics(null);
            graph.PrintingSystem.PageSettings.Landscape = true;
            graph.PrintingSystem.PageSettings.PaperKind = PaperKind.A4;

            graph.PrintingSystem.PageSettings.LeftMargin = 100;
            graph.PrintingSystem.PageSettings.RightMargin = 100;
            graph.PrintingSystem.PageSettings.TopMargin = 50;
            graph.PrintingSystem.PageSettings.BottomMargin = 50;
        }

        /// <summary>
        /// Inside a CreateArea handler this is the event's graphics; otherwise it is the graphics
        /// of the ps printing system.
        /// </summary>
        public DevExpress.XtraPrinting.BrickGraphics GetGraphics(DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            DevExpress.XtraPrinting.BrickGraphics graph;
            if (e != null)
            {
                graph = e.Graph;
            }
            else
            {
                graph = ps.Graph;
            }
            return graph;
        }


        /// <summary>
        /// Prints each top-level link or cool/heat selector through
        /// printProjectSystemControllersAndSystems, passing the link's isFSMLink flag. A new page
        /// starts first when isFirstSystemPageBreaker reports it. pageNo here is the class member,
        /// not the measuring-pass local.
        /// </summary>
        void printLinks(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startLinks, ref float y)
        {
            foreach (var element in startLinks)
            {
                if (element != null)
                {
                    if (isFirstSystemPageBreaker(systemPageBreakers, element.mainController, true))
                    {
                        // Break sequence used by every print method: close the page, draw the
                        // continuation border, count the page, and restart y at the top margin.
                        pageBreak(e);
                        DrawPageBorderWiringDiagramNextPages(e);

                        pageNo++;
                        y = pageBreakTopMargin;
                    }
                    if (element.mainController != null)
                    {
                        if (element.mainController.ccData.CCType == ValnoVo.TCCData.eCCType.LINK ||
                            element.mainController.ccData.CCType == ValnoVo.TCCData.eCCType.COOL_HEAT_SELECTOR)
                        {
                            ValnoVo.TCCNode tccNode = element.mainController;
                            printProjectSystemControllersAndSystems(e, ref y, tccNode, false, systemPageBreakers, ref pageNo, false, false, true, false, false, element.isFSMLink);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Prints standalone systems, breaking only when this exact node is in the list. Each
        /// system is wrapped as the single child of a new parent so the shared printer gets the
        /// same parent-with-children shape a link has.
        /// </summary>
        void printSystems(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startSystems, ref float y)
        {
            foreach (var element in startSystems)
            {
                if (element.mainController.ccData.CCType == ValnoVo.TCCData.eCCType.SYSTEM)
                {
                    ValnoVo.TCCNode tccNode = element.mainController;

                    if (systemPageBreakers.Contains(tccNode))
                    {
                        pageBreak(e);
                        DrawPageBorderWiringDiagramNextPages(e);

                        pageNo++;
                        y = pageBreakTopMargin;
                    }
                    ValnoVo.TCCNode node = new ValnoVo.TCCNode();
                    // A clone is added so the original node, which stays in its own tree, is not
                    // given a second parent.
                    node.Nodes.Add((ValnoVo.TCCNode)tccNode.Clone());
                    printProjectSystemControllersAndSystems(e, ref y, node, false, systemPageBreakers, ref pageNo, false, false, false, true, false, false);
                }
            }
        }

        /// <summary>
        /// Prints emergency shutdowns. A leaf draws only the stop symbol at x 0 and moves y by the
        /// top margin plus 15. Otherwise it draws the symbol and then each comms adaptor child
        /// through printAMYCommsAdaptor.
        /// </summary>
        void printESs(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startES, ref float y)
        {
            foreach (var element in startES)
            {
                if (element != null)
                {
                    TPrintControlContainer startESTCC = element;

                    if (startESTCC.mainController.Nodes.Count == 0)
                    {
                        if (systemPageBreakers.Contains(startESTCC.mainController))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }

                        printEmergencyStop(e, 0, y);
                        y += (pageBreakTopMargin + 15f);
                    }
                    else
                    {
                        bool firstTime = true;
                        if (isFirstSystemPageBreaker(systemPageBreakers, element.mainController, true))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }

                        printEmergencyStop(e, 0, y);
                        firstTime = true;
                        for (int i = 0; i < startESTCC.mainController.Nodes.Count; i++)
                        {
                            TreeNode node = startESTCC.mainController.Nodes[i];
                            if (node is ValnoVo.TCCNode)
                            {
                                ValnoVo.TCCNode lnNode = node as ValnoVo.TCCNode;
                                if (lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO ||
                                    lnNode.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM)
                                {
                                    // lastone is true only when this adaptor is the final child by
                                    // index. If the last child is not an adaptor, no adaptor is
                                    // flagged last.
                                    bool lastone = (i == startESTCC.mainController.Nodes.Count - 1);
                                    printAMYCommsAdaptor(e, lnNode, ref y, systemPageBreakers, ref pageNo, firstTime, lastone);
                                    firstTime = false;
                                }

                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Prints intelligent controllers. It sorts children into links, auto adaptors and PM
        /// adaptors, then draws up to two links and then every adaptor. Adaptors hang off a
        /// vertical trunk at x 100 minus the slope, and the trunk is drawn in segments so it can be
        /// closed and reopened across page breaks.
        /// </summary>
        void printICs(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startIC, ref float y)
        {
            DevExpress.XtraPrinting.BrickGraphics graph = GetGraphics(e);

            foreach (var element in startIC)
            {
                if (element != null)
                {
                    TPrintControlContainer startICTCC = element;

                    if (startICTCC.mainController.Nodes.Count == 0)
                    {
                        if (systemPageBreakers.Contains(startICTCC.mainController))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }
                        // A controller with no children is drawn 15 below y and takes one row.
                        printIntelligentController(e, y + 15, startICTCC.mainController);
                        y = y + projectWiringSystemHeight;
                    }
                    else
                    {
                        if (isFirstSystemPageBreaker(systemPageBreakers, element.mainController, true))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }

                        // Drawn 15 below y; controllerHeight below uses the same 15 for the
                        // connector offsets.
                        printIntelligentController(e, y + 15, startICTCC.mainController);

                        float controllerHeight = 15;
                        List<ValnoVo.TCCNode> lns = new List<TCCNode>();
                        List<ValnoVo.TCCNode> autos = new List<TCCNode>();
                        List<ValnoVo.TCCNode> pMs = new List<TCCNode>();
                        foreach (var node in startICTCC.mainController.Nodes)
                        {
                            if (node is ValnoVo.TCCNode)
                            {
                                ValnoVo.TCCNode _node = node as ValnoVo.TCCNode;
                                if (_node.ccData.CCType == ValnoVo.TCCData.eCCType.LINK)
                                {
                                    lns.Add(_node);
                                }
                                else if (_node.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                                {
                                    autos.Add(_node);
                                }
                                else if (_node.ccData.CCType == ValnoVo.TCCData.eCCType.COMMS_ADAPTOR_PM)
                                {
                                    pMs.Add(_node);
                                }
                            }
                        }
                        #region draw commsadaptor connector
                        // When there is any adaptor, draws the first trunk elbow. Example with y
                        // 100 and a slope of 10: a diagonal from (90, 127.5) up to (100, 117.5),
                        // then a drop from (90, 127.5) to y plus one row.
                        if (autos.Count > 0 || pMs.Count > 0)
                        {
                            graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 + controllerHeight / 2 + projectWiringSlope), new PointF(100.0f, y + 10 + controllerHeight / 2), Color.Black, 0.5f);
                            graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 + controllerHeight / 2 + projectWiringSlope), new PointF(100.0f - projectWiringSlope, y + projectWiringSystemHeight), Color.Black, 0.5f);
                        }
                        #endregion

                        // The fourth argument is true only when more than one link exists, so the
                        // first link is drawn knowing a second follows.
                        if (lns.Count > 0)
                        {
                            if (lns.Count > 1)
                            {
                                printProjectSystemControllersAndSystems(e, ref y, lns[0], false, systemPageBreakers, ref pageNo, autos.Count > 0 || pMs.Count > 0, true, true, false, true, false);
                            }
                            else
                            {
                                printProjectSystemControllersAndSystems(e, ref y, lns[0], false, systemPageBreakers, ref pageNo, autos.Count > 0 || pMs.Count > 0, false, true, false, true, false);
                            }
                        }

                        // At most the first two links are drawn for an intelligent controller.
                        if (lns.Count > 1)
                        {
                            if (isFirstSystemPageBreaker(systemPageBreakers, lns[1], true))
                            {
                                bool havingCA = autos.Count > 0 || pMs.Count > 0;
                                // Connectors are drawn before and after the break: the sixth
                                // argument is true on the old page and false on the new one.
                                printProjectWiringConnectors(e, ref y, havingCA, true, false, true, ValnoVo.TCCData.eCCType.UNKNOWN);

                                pageBreak(e);
                                DrawPageBorderWiringDiagramNextPages(e);

                                pageNo++;
                                y = pageBreakTopMargin;

                                printProjectWiringConnectors(e, ref y, havingCA, true, false, false, ValnoVo.TCCData.eCCType.UNKNOWN);
                            }
                            printProjectSystemControllersAndSystems(e, ref y, lns[1], true, systemPageBreakers, ref pageNo, autos.Count > 0 || pMs.Count > 0, false, true, false, true, false);
                        }

                        // Without links, one row is still reserved before the adaptors.
                        if (lns.Count == 0)
                        {
                            y = y + projectWiringSystemHeight;
                        }

                        // Appends PM adaptors after the auto ones so a single loop draws them all,
                        // autos first.
                        foreach (ValnoVo.TCCNode pMNode in pMs)
                        {
                            autos.Add(pMNode);
                        }

                        // Top of the trunk segment not yet drawn; it moves down after each adaptor
                        // and resets to the top margin after a break.
                        float preY = y;

                        foreach (ValnoVo.TCCNode node in autos)
                        {
                            // An exact match first finishes the trunk from preY down to y on the
                            // old page. A first-breaker match below breaks without drawing that
                            // segment.
                            if (systemPageBreakers.Contains(node))
                            {
                                this.DrawLine(e, new PointF(100.0f - projectWiringSlope, preY), new PointF(100.0f - projectWiringSlope, y), Color.Black, 0.5f);
                                printProjectWiringConnectors(e, ref y, true, false, false, true, ValnoVo.TCCData.eCCType.UNKNOWN);

                                pageBreak(e);
                                DrawPageBorderWiringDiagramNextPages(e);

                                pageNo++;
                                y = pageBreakTopMargin;
                                preY = y;

                                printProjectWiringConnectors(e, ref y, true, false, false, false, ValnoVo.TCCData.eCCType.UNKNOWN);

                            }
                            else if (isFirstSystemPageBreaker(systemPageBreakers, node, true))
                            {
                                printProjectWiringConnectors(e, ref y, true, false, false, true, ValnoVo.TCCData.eCCType.UNKNOWN);

                                pageBreak(e);
                                DrawPageBorderWiringDiagramNextPages(e);

                                pageNo++;
                                y = pageBreakTopMargin;
                                preY = y;

                                printProjectWiringConnectors(e, ref y, true, false, false, false, ValnoVo.TCCData.eCCType.UNKNOWN);
                            }

                            // Draws the elbow into this adaptor: a diagonal from the trunk at y +
                            // 17.5 − slope to the adaptor at x 100, plus the vertical pieces
                            // joining it to y and to preY.
                            graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 - projectWiringSlope + controllerHeight / 2), new PointF(100.0f - projectWiringSlope, y), Color.Black, 0.5f);
                            graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 - projectWiringSlope + controllerHeight / 2), new PointF(100.0f, y + 10 + controllerHeight / 2), Color.Black, 0.5f);
                            graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 + controllerHeight / 2 - projectWiringSlope), new PointF(100.0f - projectWiringSlope, preY), Color.Black, 0.5f);
                            // The final child in tree order gets no stub continuing the trunk
                            // below it.
                            if (node != startICTCC.mainController.LastNode)
                            {
                                graph.DrawLine(new PointF(100.0f - projectWiringSlope, y + 10 + controllerHeight / 2 + projectWiringSlope), new PointF(100.0f, y + 10 + controllerHeight / 2), Color.Black, 0.5f);
                            }

                            // The next trunk segment starts at the lower end of this adaptor's
                            // elbow.
                            preY = y + 10 + controllerHeight / 2 + projectWiringSlope;

                            // printCommsAdaptor moves y past the adaptor's contents and may itself
                            // break pages using the same list.
                            printCommsAdaptor(e, node, ref y, ref pageNo, systemPageBreakers,false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prints web controllers the same way as intelligent controllers, but without the adaptor
        /// trunk. Only the first LINK child is drawn, and a controller with children but no links
        /// still takes one row.
        /// </summary>
        void printWCs(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<ValnoVo.TCCNode> systemPageBreakers, List<TPrintControlContainer> startWC, ref float y)
        {
            foreach (var element in startWC)
            {
                if (element != null)
                {
                    TPrintControlContainer startWCTCC = element;

                    if (startWCTCC.mainController.Nodes.Count == 0)
                    {
                        if (systemPageBreakers.Contains(startWCTCC.mainController))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }
                        // Drawn 15 below y, like intelligent controllers, with one row reserved
                        // for a controller with no children.
                        printWebController(e, y + 15, startWCTCC.mainController);
                        y = y + projectWiringSystemHeight;
                    }
                    else
                    {
                        if (isFirstSystemPageBreaker(systemPageBreakers, element.mainController, true))
                        {
                            pageBreak(e);
                            DrawPageBorderWiringDiagramNextPages(e);

                            pageNo++;
                            y = pageBreakTopMargin;
                        }

                        printWebController(e, y + 15, startWCTCC.mainController);

                        List<ValnoVo.TCCNode> lns = new List<TCCNode>();
                        foreach (var node in startWCTCC.mainController.Nodes)
                        {
                            if (node is ValnoVo.TCCNode)
                            {
                                ValnoVo.TCCNode _node = node as ValnoVo.TCCNode;
                                if (_node.ccData.CCType == ValnoVo.TCCData.eCCType.LINK)
                                {
                                    lns.Add(_node);
                                }
                            }
                        }
                        if (lns.Count > 0)
                        {
                            // The flags match the first-link call for intelligent controllers,
                            // except that the adaptor flag is always false here.
                            printProjectSystemControllersAndSystems(e, ref y, lns[0], false, systemPageBreakers, ref pageNo, false, false, true, false, true, false);
                        }
                        else
                        {
                            y = y + projectWiringSystemHeight;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
