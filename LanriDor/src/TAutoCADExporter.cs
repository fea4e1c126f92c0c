/*
 * Builds DXF drawings through a TAutoCAD builder for two exports: a project-wide control wiring
 * diagram and a power diagram for one system, each written to the caller's stream after endDXF
 * closes the frame. The wiring export reads the top-level controllers of each type from the system
 * control tree and draws them as horizontal bands stacked downward. A running y is passed by
 * reference through every helper, so each group starts where the previous one stopped, and each
 * link band draws a fixed-width row of central controllers followed by one outdoor-and-indoor band
 * per system. The power export instead places indoor units, outdoor units and interface adaptors
 * on the system's own grid of 70-unit cells, with fuse, isolator and rating blocks. Both entry
 * points first set the static label offsets and the shared application and translator fields,
 * which the helpers read, so helpers only work after an entry point has run.
 */
#region Using Directives


using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.Linq;
using ValnoVo;
using System.Drawing;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;

#endregion


namespace LanriDor
{
    /// <summary>
    /// Holds no instance state. The helpers read and write the static fields below, which is why
    /// the public entry points assign them before drawing starts. ExportProjectWiring and
    /// ExportSystemPower are the only public methods; every other method is reached from them.
    /// </summary>
    internal static class TAutoCADExporter
    {
        /// <summary>
        /// Set again at the start of every export; the drawing helpers read it instead of taking it
        /// as a parameter.
        /// </summary>
        private static TSApplication TALVATOApplication;
        /// <summary>
        /// Taken from the application at the start of each export and used for every caption
        /// fetched with getString, so helpers that print captions depend on an entry point having
        /// assigned it first.
        /// </summary>
        private static TTranslator translator;
        /// <summary>
        /// Leg length of the 45-degree joints in the wiring drawing, in drawing units. It also
        /// fixes the RS485 bus column at x = 100 - 10 = 90, and the outdoor x in each band at row
        /// width + 10 + 10.
        /// </summary>
        private static float projectWiringSlope = 10;
        /// <summary>
        /// Drawing units per grid cell in the system layouts. A unit at XPos 2 is centred at (2 +
        /// 0.5) * 70 = 175, and the grid fractions used in the offsets below are multiplied by this
        /// value to become drawing units.
        /// </summary>
        private static float autoCADGridSpacing = 70;
        /// <summary>
        /// Height of one horizontal band in the wiring drawing. Each system under a link, each
        /// controller with no children and each empty link lowers the running y by this amount, and
        /// a comms adaptor with no children by half of it.
        /// </summary>
        private static float projectWiringSystemHeight = 90;

        /// <summary>
        /// Has no initial value; the two SetSizes methods assign it. It is the grid fraction for
        /// the first indoor label line when the pipe is not above the unit and wiring is off.
        /// Example: 0.25 at YPos 1 gives y = -(1 + 0.25) * 70 = -87.5.
        /// </summary>
        public static float distanceToFirstLineFromIndoor_Up;
        /// <summary>
        /// Used instead of the Up value when the pipe runs above the indoor or when wiring is
        /// drawn. At YPos 1 it gives y = -(1 + 0.7) * 70 = -119.
        /// </summary>
        public static float distanceToFirstLineFromIndoor_Down = 0.7f;
        /// <summary>
        /// Line pitch for the indoor labels as a multiple of the text height; each printed line
        /// lowers the next one by TextHeight * 1.3.
        /// </summary>
        public static float intervalBetweenLinesInIndoor = 1.3f;

        /// <summary>
        /// Lift for the U1/U2 and R1/R2 (or A/B) terminal numbers above the bottom of their strip,
        /// as a grid fraction: 0.0075 * 70 = 0.525 units.
        /// </summary>
        public static float lowerIntervalNearIndoor_Wiring_U_R = 0.0075f;
        /// <summary>
        /// Unlike its neighbours, this value is added to the text height and the sum is multiplied
        /// by 1.7 to lower the T10 or IA caption. With a text height of 1 the caption sits (1 -
        /// 0.55) * 1.7 = 0.765 below the signal line.
        /// </summary>
        public static float lowerIntervalNearIndoor_Wiring_T10 = -0.55f;
        /// <summary>
        /// Lift for the V.S. caption above the bottom of its strip, a grid fraction multiplied by
        /// 70.
        /// </summary>
        public static float lowerIntervalNearIndoor_Wiring_VS = 0.0075f;

        /// <summary>
        /// Absolute shift in drawing units, not a grid fraction. It is added to the lower terminal
        /// row and to the SP wire ends, so that row sits one unit below its grid-derived height.
        /// </summary>
        public static float dataDownFromIndoor = -1f;
        /// <summary>
        /// Absolute shift applied to the SP caption and its x2 count; it is not multiplied by the
        /// grid spacing.
        /// </summary>
        public static float lowerIntervalNearIndoor_Wiring_SP_x2 = -0.4f;
        /// <summary>
        /// Lift for the 1/2/3 and CN labels of the interface adaptor strip: 0.002 * 70 = 0.14 units
        /// above the strip's bottom edge.
        /// </summary>
        public static float lowerIntervalNearInterfaceAdaptor_Wiring = 0.002f;
        /// <summary>
        /// Extra drop, as a grid fraction, for the model caption under a type 1 main controller:
        /// 0.115 * 70 = 8.05 units on top of the fixed 0.15 grid drop.
        /// </summary>
        public static float lowerIntervalNearStandart7Dey = 0.115f;
        /// <summary>
        /// Drop, as a grid fraction, for the caption of a wireless second controller: 0.245 * 70 =
        /// 17.15 units.
        /// </summary>
        public static float lowerIntervalNearWireless = 0.245f;

        /// <summary>
        /// Text height swapped in while the running-current and input-power lines beside an indoor
        /// unit are drawn; the previous TextHeight is put back straight afterwards.
        /// </summary>
        public static float sizeHeightPowerFromIndoor = 1.20f;
        /// <summary>
        /// Those indoor power lines start this grid fraction right of the unit centre: 0.255 * 70 =
        /// 17.85 units.
        /// </summary>
        public static float distanceToLabelPowerFromIndoor_Right = 0.255f;

        /// <summary>
        /// Multiplier on the indoor and interface adaptor symbol scales inside the wiring bands. At
        /// 1.0 the per-model scale factors are used unchanged.
        /// </summary>
        public static float scaleIndoor_SNet = 1.0f;
        /// <summary>
        /// Model captions in a band sit this far below the band's vertical middle. With y = 0 and a
        /// band height of 90 they land at 0 - 45 - 30 = -75, and an adaptor count goes a further 10
        /// lower.
        /// </summary>
        public static float distanceToModelFromDownIndoor_SNet = 30;
        /// <summary>
        /// Lift for the remote sensor abbreviation, a grid fraction: 0.078 * 70 = 5.46 units.
        /// </summary>
        public static float lowerIntervalNearIndoor_Wiring_RS = 0.078f;


        /// <summary>
        /// Line pitch for the outdoor labels, as a multiple of the text height.
        /// </summary>
        public static float intervalBetweenLinesInOutdoor = 1.3f;

        /// <summary>
        /// Has no initial value; both SetSizes methods set it to -2.5. It scales the first label
        /// line for outdoors in the top grid row: at YPos 0 the line sits at -2.5 * 0.1 * 70 + 3 =
        /// -14.5.
        /// </summary>
        public static float distanceToFirstLineFromOutdoor_Up;

        /// <summary>
        /// Lift for the outdoor terminal numbers, 0.0075 * 70 = 0.525 units above the strip bottom.
        /// </summary>
        public static float lowerIntervalNearOutdoor_Wiring = 0.0075f;

        /// <summary>
        /// Text height used only for the three-phase outdoor rating lines. The single-phase lines
        /// keep the current TextHeight.
        /// </summary>
        public static float sizeHeightPowerFromOutdoor = 1.20f;
        /// <summary>
        /// Three-phase rating lines start 0.25 * 70 = 17.5 units right of the unit's XPos * 70. The
        /// single-phase lines use a fixed 0.175 grid instead of this field.
        /// </summary>
        public static float distanceToLabelPowerFromOutdoor_Right = 0.25f;

        /// <summary>
        /// Gap from the outdoor row centre down to the top of the three-phase fuse box: 0.3 * 70 =
        /// 21 units. The single-phase box uses a fixed 0.25 grid.
        /// </summary>
        public static float distanceToOutdoorFromIsolator = 0.3f;


        /// <summary>
        /// X offset of the indoor "(xN)" count in a band. It is added to the band's base x and to
        /// interfaceAdaptorStartX: with base 507 and no adaptor the label starts at 507 + 170 + 50
        /// = 727.
        /// </summary>
        public static float positionLabelNumberIndoor_Left = 170;
        /// <summary>
        /// The outdoor "(xN)" count starts this many units right of the outdoor x, left-aligned, 28
        /// units above the band bottom.
        /// </summary>
        public static float positionLabelNumberOutdoor_Left = 20;
        /// <summary>
        /// Height of the system name above the band's bottom edge: y - 90 + 73 = y - 17.
        /// </summary>
        public static float distanceToModelFromUpOutdoor_SNet = 73;

        /// <summary>
        /// The system name is right-aligned to x + 30, so it ends 30 units right of the outdoor
        /// centre.
        /// </summary>
        public static float positionLabelSystemRightBorder = 30;

        /// <summary>
        /// Vertical gap between the top of the OUT strip and the bottom of the IN strip beside an
        /// FSM outdoor.
        /// </summary>
        private static float fsmOffsetBetweenOutdoorConnectors = 3;
        /// <summary>
        /// FSM terminal strips end this many units left of the outdoor x. The value also feeds into
        /// fsmLinkOffsetX.
        /// </summary>
        private static float fsmOutdoorRightOffset = 13;
        /// <summary>
        /// Captions written beside the two FSM terminal strips by Print1234.
        /// </summary>
        private static string IN = "IN";
        private static string OUT = "OUT";

        /// <summary>
        /// These fsm* sizes are written only when an FSM link is drawn. Print1234 and the FSM
        /// branches read whatever the last FSM link left here.
        /// </summary>
        private static float fsmLinkOffsetX;
        /// <summary>
        /// Cell height of an FSM terminal strip, six text heights. Half of it is the font size in
        /// Print1234, and four of it set where the FSM drop line stops.
        /// </summary>
        private static float fsmOutdoorConnectorHeight;
        /// <summary>
        /// Cell width, 1.2 times the height, so four cells make a strip 4.8 heights long.
        /// </summary>
        private static float fsmOutdoorConnectorWidth;

        #region ExportProjectWiring

        /// <summary>
        /// Draws the whole project's control wiring into one DXF: AMY controllers first, then
        /// intelligent controllers, web controllers, emergency shut-down controllers, links and
        /// directly connected systems. Each group stacks downward from y = 0.
        /// </summary>
        public static void ExportProjectWiring(ProjectViewModel project, Stream stream)
        {
            // The label offsets are static and the power export assigns different values, so they
            // are set again before anything is drawn.
            SetSizesForExportProjectWiring();
            // Assigned before the first draw call. Read any earlier, it would still hold the
            // instance from the previous export, or null if no export has run yet.
            TALVATOApplication = TSApplication.Instance;
            // Taken from the same instance, so captions and unit data come from one source for the
            // whole export.
            translator = TALVATOApplication.translator;

            // Each export draws into its own builder, and every entity below is collected in it
            // until it is written out.
            TAutoCAD autoCAD = new TAutoCAD();

            // With no system control tree, nothing is drawn. The DXF is still closed and written,
            // so the stream gets a drawing that holds only its frame.
            if (TfrmMain.Current.sysControl != null)
            {
                // The systems are refreshed before the tree is read, so the drawing reflects the
                // current system state.
                TfrmMain.Current.sysControl.doUpdateSystems();
                // Controllers are read from the tree nodes of the main form's control view rather
                // than from the model's own collections.
                exportProjectWiringAutoCAD(autoCAD, project.Model, TfrmMain.Current.sysControl.treeView1);
            }

            // Closes the drawing with the project name and designer in its frame. This happens
            // before the builder is written to the stream.
            autoCAD.endDXF(TSApplication.Instance, TSApplication.Instance.translator, false, project.ProjectName, null, project.Designer);

            // Writes to the caller's stream; the stream is neither opened nor closed here.
            autoCAD.WriteDxfToSream(stream);

            // Runs after the stream has been written, so a failure while drawing or writing skips
            // it.
            TDeclarations.FlushMemory();
        }

        /// <summary>
        /// Only the two first-line offsets differ between the exports; every other size keeps its
        /// field initializer.
        /// </summary>
        private static void SetSizesForExportProjectWiring()
        {
            // Read by exportIndoorUnitsAutoCAD for the first indoor label line when the pipe is
            // below the unit and wiring is off.
            distanceToFirstLineFromIndoor_Up = 0.25f;
            // Same value as the power export sets. It is read by exportOutdoorUnitsAutoCAD for
            // outdoors in the top grid row.
            distanceToFirstLineFromOutdoor_Up = -2.5f;
        }

        #endregion

        #region ExportSystemPower

        /// <summary>
        /// Power diagram for one system: indoor and outdoor units with fuses and supply ratings,
        /// then the interface adaptors linked to that system.
        /// </summary>
        public static void ExportSystemPower(ProjectViewModel project, SystemViewModelBase system, Stream stream)
        {
            // Must run before the unit exporters, which read the offsets it sets.
            SetSizesForExportSystemPower();
            TALVATOApplication = TSApplication.Instance;
            translator = TALVATOApplication.translator;

            // A fresh builder for this system's drawing alone.
            TAutoCAD autoCAD = new TAutoCAD();

            // Piping and wiring are both false here, so only the power branches of the unit
            // exporters run.
            exportIndoorUnitsAutoCAD(autoCAD, system, false, false, true);
            // Outdoor units with fuse boxes and rating lines. With wiring and piping off, the
            // outdoor symbol is placed at the position worked out inside the power branch.
            exportOutdoorUnitsAutoCAD(autoCAD, system.Model.LegacyModel, false, false, true);
            // Adaptors are drawn in their power form, with supply feeds and a CN1 label, because
            // wiring is false.
            exportInterfaceAdaptorsAutoCAD(autoCAD, project.Model, system.Model.LegacyModel, false);

            // True selects the system-power form of the frame, and this system is passed for its
            // title data. The wiring export passes false and null.
            autoCAD.endDXF(TSApplication.Instance, TSApplication.Instance.translator, true, project.ProjectName, system.Model.LegacyModel, project.Designer);

            autoCAD.WriteDxfToSream(stream);

            TDeclarations.FlushMemory();
        }

        /// <summary>
        /// Both first-line offsets are set here, so neither field keeps its default zero when this
        /// export is the first to run.
        /// </summary>
        private static void SetSizesForExportSystemPower()
        {
            // The power layout uses a larger indoor label offset than the wiring one (0.345
            // against 0.25). Both exports must set it because neither restores the other's value.
            distanceToFirstLineFromIndoor_Up = 0.345f;
            distanceToFirstLineFromOutdoor_Up = -2.5f;
        }

        #endregion

        #region ExportProjectWiringAutoCAD

        /// <summary>
        /// Draws one comms adaptor on the vertical bus at x = 100 - slope and returns the y it
        /// started at. Joints at the top and bottom are left out for the first and last adaptor, so
        /// the bus does not run past the ends of the chain.
        /// </summary>
        static float exportAMYCommsAdaptorAutoCAD(TAutoCAD autoCAD, TCCNode commsAdaptor, ref float y,
            bool isFirstCommsAdaptor,
            bool isLastCommsAdaptor
            )
        {
            // Drawing height of the adaptor box. Half of it (7.5) places the joints at the box's
            // middle.
            float amyWidth = 15;
            // Worked example for y = -100: the incoming bus runs from (90, -100) down to (90,
            // -107.5) and a joint goes to (100, -117.5). The outgoing joint starts at (90,
            // -127.5), and the bus continues to (90, -190). Both joints meet the adaptor 17.5
            // below y.
            if (!isFirstCommsAdaptor)
            {
                // Bus coming down from the adaptor above, with a diagonal joint into this
                // adaptor's left side.
                autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 + projectWiringSlope - amyWidth/2, 100 - projectWiringSlope, y, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 + projectWiringSlope - amyWidth / 2, 100, y - 10 - amyWidth / 2, 0, "PROJECT_CONTROLS");
            }
            // The last adaptor leaves the bus open below, so no line crosses into the next group's
            // space.
            if (!isLastCommsAdaptor)
            {
                // Diagonal joint out of this adaptor, and the bus run down to the next system
                // band, one projectWiringSystemHeight (90) lower.
                autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - amyWidth / 2 - projectWiringSlope, 100, y - 10 - amyWidth / 2, 0, "PROJECT_CONTROLS");
                // This run ends one band below the adaptor's start, where the next adaptor's
                // incoming line begins.
                autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - amyWidth / 2 - projectWiringSlope, 100 - projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
            }

            // Captured before exportCommsAdaptorAutoCAD moves y down past this adaptor's links and
            // systems.
            var ret = y;
            // RS485 continues below this adaptor only when another adaptor follows it.
            exportCommsAdaptorAutoCAD(autoCAD, commsAdaptor, ref y, !isLastCommsAdaptor);

            return ret;
        }

        /// <summary>
        /// Controller symbol with its title above the model number. Both text lines are centred 8
        /// units right of x.
        /// </summary>
        static void exportIntelligentControllerAutoCAD(TAutoCAD autoCAD, float x, float y, TCCNode controllerNode
            )
        {
            // The symbol's top-left corner is 4 units above y at x. With y = -15 and a text height
            // of 1, the model text sits at -8.5 and the title six units above it at -2.5.
            autoCAD.addToDXF(TAutoCAD.INT, x, y + 4, 0.028f, "PROJECT_CONTROLS", "L", "T");
            autoCAD.addTextToDXF(x + 8, y + 1 + 5.5f + autoCAD.TextHeightOriginal * 6, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", translator.getString(216), "C");
            autoCAD.addTextToDXF(x + 8, y + 1 + 5.5f, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", controllerNode.ccData.partModel, "C");
        }

        /// <summary>
        /// Same layout as the intelligent controller. Only the title string differs.
        /// </summary>
        static void exportWebControllerAutoCAD(TAutoCAD autoCAD, float x, float y, TCCNode controllerNode
            )
        {
            // Uses the same INT block and positions as the intelligent controller.
            autoCAD.addToDXF(TAutoCAD.INT, x, y + 4, 0.028f, "PROJECT_CONTROLS", "L", "T");
            autoCAD.addTextToDXF(x + 8, y + 1 + 5.5f + autoCAD.TextHeightOriginal * 6, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", translator.getString(801), "C");
            autoCAD.addTextToDXF(x + 8, y + 1 + 5.5f, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", controllerNode.ccData.partModel, "C");
        }

        /// <summary>
        /// The AMY symbol is centred 20 units right of x. Its caption starts at x + 45, clear of
        /// the symbol.
        /// </summary>
        static void exportAMYControllerAutoCAD(TAutoCAD autoCAD, float x, float y)
        {
            // The symbol hangs from its top centre, 15 units above y. With x = 0 that centre is at
            // 20, the column where exportAMYs runs its feed line.
            autoCAD.addToDXF(TAutoCAD.AMY, x + 20, y + 15, 0.04f, "PROJECT_CONTROLS", "C", "T");
            // Caption baseline at y, left-aligned at x + 45.
            autoCAD.addTextToDXF(x + 10 + 15 + 20, y, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", translator.getString(519), "L");
        }

        /// <summary>
        /// Draws the outline going down from (x, y), so y is the top edge. The AMY export uses it
        /// for its marker square.
        /// </summary>
        private static void ExportRectangle(TAutoCAD autoCad, float x, float y, SizeF size)
        {
            // Draws the top, right, bottom and left edges in turn, so the four segments close the
            // outline. A 10 by 10 size at (15, -49) covers x 15 to 25 and y -49 to -59.
            autoCad.addPolyLineToDXF(x, y, x + size.Width, y, 0, "PROJECT_CONTROLS");
            autoCad.addPolyLineToDXF(x + size.Width, y, x + size.Width, y - size.Height, 0, "PROJECT_CONTROLS");
            autoCad.addPolyLineToDXF(x + size.Width, y - size.Height, x, y - size.Height, 0, "PROJECT_CONTROLS");
            autoCad.addPolyLineToDXF(x, y - size.Height, x, y, 0, "PROJECT_CONTROLS");           
         }

        /// <summary>
        /// The branch order here sets the vertical order of the drawing. Every group moves y
        /// further down, so a group that is moved also moves all groups below it.
        /// </summary>
        private static void exportProjectWiringAutoCAD(TAutoCAD autoCAD, TProject currentProject, TreeView tvControls)
        {
            // This list is shared by every getStartControllers call below, so the calls add to the
            // same collection.
            List<TCCNode> notStartControllerNodes = new List<TCCNode>();
            // Each call collects the top-level controllers of one type from the tree into
            // containers, which are drawn in the order below.
            List<TPrintControlContainer> startAMYControllers = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.AMY, notStartControllerNodes);
            List<TPrintControlContainer> startICsAuto = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.INTELLIGENT_CONTROLLER, notStartControllerNodes);
            List<TPrintControlContainer> startWCs = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.WEB_CONTROLLER, notStartControllerNodes);
            List<TPrintControlContainer> startESControllers = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.EMERGENCY_SHUTDOWN, notStartControllerNodes);
            List<TPrintControlContainer> startLinks = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.LINK, notStartControllerNodes);
            List<TPrintControlContainer> ICsWithSystems = TfrmPrintPreview.getStartControllers(tvControls, TCCData.eCCType.SYSTEM, notStartControllerNodes);

            // y only decreases. Every group helper takes it by ref and leaves it below what it
            // drew, so the next group starts there.
            float y = 0;

            // AMY blocks go first, so they occupy the top of the drawing.
            exportAMYs(autoCAD, ref y, startAMYControllers);

            //Auto Compatibility ICs
            exportICs(autoCAD, ref y, startICsAuto);

            //Web Controllers
            exportWCs(autoCAD, ref y, startWCs);

            //Emergency Shut Down
            exportESs(autoCAD, ref y, startESControllers);

            //Links
            exportLinks(autoCAD, ref y, startLinks);

            //Systems
            exportSystems(autoCAD, ref y, ICsWithSystems);
        }

        /// <summary>
        /// For each intelligent controller: up to two links (the S-Net A and B lines) are drawn
        /// first. Its comms adaptors follow below them, auto-compatible ones before PM ones.
        /// </summary>
        private static void exportICs(TAutoCAD autoCAD, ref float y, List<TPrintControlContainer> startICs)
        {
            for (int i = 0; i < startICs.Count; i++)
            {
                TPrintControlContainer startIC_container = startICs[i];
                // Symbol at x 100, 15 below the band top. The first link row and the RS485 bus are
                // drawn from the same y.
                exportIntelligentControllerAutoCAD(autoCAD, 100, y - 15, startIC_container.mainController);

                // A controller with no children still takes a full band, so the next controller
                // does not overlap it.
                if (startIC_container.mainController.Nodes.Count == 0)
                {
                    // Skips the child scan and the bus entirely. The next controller starts one
                    // band lower.
                    y -= projectWiringSystemHeight;
                    continue;
                }

                // The children are split into S-Net links and the two comms adaptor kinds. A child
                // of any other type is not drawn here.
                List<TCCNode> links = new List<TCCNode>();
                List<TCCNode> commsAdaptorsAuto = new List<TCCNode>();
                List<TCCNode> commsAdaptorsPM = new List<TCCNode>();

                // Children are taken in tree order, so the first link in the tree becomes the A
                // line and the second the B line.
                foreach (var node in startIC_container.mainController.Nodes)
                {
                    if (node is TCCNode)
                    {
                        TCCNode ccNode = node as TCCNode;
                        if (ccNode.ccData.CCType == TCCData.eCCType.LINK)
                            links.Add(ccNode);
                        else if (ccNode.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                            commsAdaptorsAuto.Add(ccNode);
                        else if (ccNode.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_PM)
                            commsAdaptorsPM.Add(ccNode);
                    }
                }

                // Starts the RS485 bus at the controller, so the adaptors drawn later have a line
                // to join.
                if (commsAdaptorsAuto.Count > 0 || commsAdaptorsPM.Count > 0)
                {
                    // With y = 0: a joint from (90, -27) to (100, -17), and the bus from (90, -27)
                    // down to (90, -90), the bottom of this controller's first band.
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100 - projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                }

                //export first link
                if (links.Count > 0)
                {
                    //for now ICs can controll only 2 SNets
                    exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, links[0], false, 
                        (commsAdaptorsAuto.Count > 0) || (commsAdaptorsPM.Count > 0), (links.Count > 1), 
                        false, true, false);
                }

                //export second link
                if (links.Count > 1)
                {
                    // Second link: drawn as S-Net B, with no wire for a further B line. Links
                    // after the second are never drawn.
                    exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, links[1], true, (commsAdaptorsAuto.Count > 0) || (commsAdaptorsPM.Count > 0), false,
                        false, true, false);
                }

                //in case no links present
                if (links.Count == 0)
                {
                    // No link band was drawn, so a band is reserved here to keep the adaptors
                    // below the controller symbol.
                    y -= projectWiringSystemHeight;
                }

                //export comms adaptors
                //list all auto-compatible, then PM
                foreach (TCCNode node in commsAdaptorsPM)
                    commsAdaptorsAuto.Add(node);

                // Top of the bus segment that links the previous adaptor (or the controller) to
                // the current one.
                float lastCommsAdaptorY = y;
                // Adaptors are stacked in list order, auto-compatible first. Each call to
                // exportCommsAdaptorAutoCAD moves y down past that adaptor's own links and
                // systems.
                foreach (TCCNode commsAdaptor in commsAdaptorsAuto)
                {
                    // Joint into the adaptor at 17 below y. The vertical from (90, y - 7) up to
                    // the previous adaptor's outgoing point closes the bus between them.
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 + projectWiringSlope - 7, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 + projectWiringSlope, 100 - projectWiringSlope, lastCommsAdaptorY, 0, "PROJECT_CONTROLS");
                    // Compared with the controller's last child node, not the last adaptor. When a
                    // link comes after the adaptors in the tree, the last adaptor still gets an
                    // outgoing joint.
                    if (commsAdaptor != startIC_container.mainController.LastNode)
                        autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    // Bottom of this adaptor's outgoing joint, where the next adaptor's vertical
                    // ends. With y = -180 it is -207.
                    lastCommsAdaptorY = y - 10 - 7 - projectWiringSlope;
                    
                    // The RS485 tail is drawn for every adaptor except the final one in the merged
                    // list.
                    exportCommsAdaptorAutoCAD(autoCAD, commsAdaptor, ref y, (commsAdaptor != commsAdaptorsAuto[commsAdaptorsAuto.Count - 1]));
                }
            }
        }

        /// <summary>
        /// Same layout as exportICs, for web controllers. Changes to one should be made in the
        /// other too.
        /// </summary>
        private static void exportWCs(TAutoCAD autoCAD, ref float y, List<TPrintControlContainer> startWCs)
        {
            for (int i = 0; i < startWCs.Count; i++)
            {
                TPrintControlContainer startIC_container = startWCs[i];
                // Placed like the intelligent controller: x 100, 15 below y.
                exportWebControllerAutoCAD(autoCAD, 100, y - 15, startIC_container.mainController);

                if (startIC_container.mainController.Nodes.Count == 0)
                {
                    y -= projectWiringSystemHeight;
                    continue;
                }

                List<TCCNode> links = new List<TCCNode>();
                List<TCCNode> commsAdaptorsAuto = new List<TCCNode>();
                List<TCCNode> commsAdaptorsPM = new List<TCCNode>();

                foreach (var node in startIC_container.mainController.Nodes)
                {
                    if (node is TCCNode)
                    {
                        TCCNode ccNode = node as TCCNode;
                        if (ccNode.ccData.CCType == TCCData.eCCType.LINK)
                            links.Add(ccNode);
                        else if (ccNode.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                            commsAdaptorsAuto.Add(ccNode);
                        else if (ccNode.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_PM)
                            commsAdaptorsPM.Add(ccNode);
                    }
                }

                if (commsAdaptorsAuto.Count > 0 || commsAdaptorsPM.Count > 0)
                {
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100 - projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                }

                //export first link
                if (links.Count > 0)
                {
                    //for now ICs can controll only 2 SNets
                    exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, links[0], false, 
                        (commsAdaptorsAuto.Count > 0) || (commsAdaptorsPM.Count > 0), (links.Count > 1),
                        false, true, false);
                }

                //export second link
                if (links.Count > 1)
                {
                    // Second link drawn as the B line, as in exportICs.
                    exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, links[1], true, (commsAdaptorsAuto.Count > 0) || (commsAdaptorsPM.Count > 0), false,
                        false, true, false);
                }

                //in case no links present
                if (links.Count == 0)
                {
                    y -= projectWiringSystemHeight;
                }

                //export comms adaptors
                //list all auto-compatible, then PM
                foreach (TCCNode node in commsAdaptorsPM)
                    commsAdaptorsAuto.Add(node);

                // Top of the bus piece that joins each adaptor to the one above, tracked as in
                // exportICs.
                float lastCommsAdaptorY = y;
                foreach (TCCNode commsAdaptor in commsAdaptorsAuto)
                {
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 + projectWiringSlope - 7, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 + projectWiringSlope, 100 - projectWiringSlope, lastCommsAdaptorY, 0, "PROJECT_CONTROLS");
                    if (commsAdaptor != startIC_container.mainController.LastNode)
                        autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y - 10 - 7 - projectWiringSlope, 100, y - 10 - 7, 0, "PROJECT_CONTROLS");
                    lastCommsAdaptorY = y - 10 - 7 - projectWiringSlope;

                    exportCommsAdaptorAutoCAD(autoCAD, commsAdaptor, ref y, (commsAdaptor != commsAdaptorsAuto[commsAdaptorsAuto.Count - 1]));

                }
            }
        }

        /// <summary>
        /// AMY block: controller at the left, a list of its PAIMS module names with a square
        /// marker, then a line across to x = 100. The comms adaptors that are not PAIMS modules
        /// hang off that line.
        /// </summary>
        private static void exportAMYs(TAutoCAD autoCAD, ref float y,
            IEnumerable<TPrintControlContainer> startAMYControllers)
        {
            // Text height for all AMY captions, four times the builder's original height; 4 units
            // when that height is 1.
            float textHeight = autoCAD.TextHeightOriginal*4;

            // Each controller block starts at the current y and leaves y below its last adaptor or
            // its reserved band.
            foreach (TPrintControlContainer startAMY_container in startAMYControllers)
            {
                // Start of the vertical feed, 20 units below the controller. It moves down past
                // each marker that is drawn.
                PointF savedPoint = new PointF(20,y-20);

                // Controller at x 0 with its caption at 45. Its symbol centre at x 20 matches
                // savedPoint.X, so the feed drops from the symbol.
                exportAMYControllerAutoCAD(autoCAD, 0, y);
                // Worked example with y = 0 and a text height of 4: the feed starts at (20, -20),
                // names begin at y = -40, and each name lowers y by 8.
                y = y - 40;

                //triangle
                var triangleSize = new SizeF(10, 10);
                // Top edge of the marker square, 1.75 text heights above the line where the end
                // caption is written.
                var verticalLineStart = y + textHeight * 1.75f;
                // With no child nodes, only the end marker and its caption are drawn, then a full
                // band is reserved.
                if (startAMY_container.mainController.Nodes.Count == 0)    //no any AMYs
                {
                    // Feed from the controller down to the marker's top edge.
                    autoCAD.addPolyLineToDXF(savedPoint.X, savedPoint.Y, savedPoint.X, verticalLineStart,
                       0, "PROJECT_CONTROLS");
                    // The square spans x 15 to 25, so it is centred on the feed at x 20.
                    ExportRectangle(autoCAD, 15, y + textHeight * 1.75f, triangleSize);
                    // The feed continues from the square's bottom edge.
                    savedPoint = new PointF(savedPoint.X, verticalLineStart - triangleSize.Height);
                    autoCAD.addTextToDXF(35, y, textHeight, "PROJECT_CONTROLS", "STANDARD", translator.getString(1639), "L");
                    
                    y -= textHeight*2;

                    // From the marker down to the row just below the end caption, then right to
                    // the bus column at x 100.
                    autoCAD.addPolyLineToDXF(savedPoint.X, savedPoint.Y, savedPoint.X, y, 0, "PROJECT_CONTROLS");
                    autoCAD.addPolyLineToDXF(savedPoint.X, y, 100, y, 0, "PROJECT_CONTROLS");

                    y -= projectWiringSystemHeight;
                    continue;
                }

                //names
                foreach (var amyNode in startAMY_container.mainController.Nodes.OfType<PAimsModuleNode>())
                {
                    // PAIMS module children are listed by their description, one per line, 2 text
                    // heights apart. The other children are handled as adaptors further down.
                    autoCAD.addTextToDXF(35, y, textHeight, "PROJECT_CONTROLS", "STANDARD", amyNode.ccData.DESCRIPTION, "L");
                    y -= textHeight*2;
                }

                // Re-computed because y moved for each name. The marker sits 1.75 text heights
                // above the current y.
                verticalLineStart = y + textHeight * 1.75f;
                // Continuing the example with two names: y is -56, so the feed runs from -20 to
                // -49, the square covers -49 to -59, and the end caption sits at -56.
                autoCAD.addPolyLineToDXF(savedPoint.X, savedPoint.Y, savedPoint.X, verticalLineStart,
                    0, "PROJECT_CONTROLS");
                ExportRectangle(autoCAD, 15, verticalLineStart, triangleSize);
                savedPoint = new PointF(savedPoint.X, verticalLineStart - triangleSize.Height);

                //name end
                autoCAD.addTextToDXF(35, y, textHeight, "PROJECT_CONTROLS", "STANDARD", translator.getString(1639), "L");
    
                //save Y for line to comms adapters
                y = y - textHeight*6;


                // Every child that is not a PAIMS module controller is treated as a comms adaptor
                // here, whatever its type.
                var commsAdapters = (from node in startAMY_container.mainController.Nodes.OfType<TCCNode>()
                                    where node.ccData.CCType != TCCData.eCCType.PAIMSModuleController
                                    select node).ToArray();

                // Y of the horizontal feed to x 100. In the example, y drops by 6 text heights to
                // -80, so with adaptors the feed runs at -100.
                float horizontalLineStart;
                // With adaptors, the feed lands two slopes (20) lower so it meets the first
                // adaptor's joint. Without adaptors, a band is reserved right away.
                if (commsAdapters.Length > 0)
                {
                    horizontalLineStart = y - projectWiringSlope * 2;
                }
                else
                {
                    horizontalLineStart = y;
                    y -= projectWiringSystemHeight;
                }

                // Feed from the marker square down to the horizontal run.
                autoCAD.addPolyLineToDXF(savedPoint.X, savedPoint.Y, savedPoint.X, horizontalLineStart,
                    0, "PROJECT_CONTROLS");
                // Horizontal run to the adaptor column at x 100.
                autoCAD.addPolyLineToDXF(savedPoint.X, horizontalLineStart, 100, horizontalLineStart,
                    0, "PROJECT_CONTROLS");

                // The first adaptor is drawn at the current y without an incoming joint, and each
                // later one starts where the previous adaptor left y.
                for (int i = 0; i < commsAdapters.Length; i++)
                {
                    var isFirstCommsAdaptor = i == 0;
                    var isLastCommsAdaptor = i >= commsAdapters.Length - 1;
                    exportAMYCommsAdaptorAutoCAD(autoCAD, commsAdapters[i], ref y, isFirstCommsAdaptor, isLastCommsAdaptor);
                }
            }
        }

        /// <summary>
        /// Links with no controller over them are drawn standalone-false, with no RS485 or comms
        /// adaptor wires. FSM links get the connector layout.
        /// </summary>
        private static void exportLinks(TAutoCAD autoCAD, ref float y, List<TPrintControlContainer> startLinks)
        {
            // Top-level links that are not reached through a controller; each one is drawn as a
            // link band.
            foreach (TPrintControlContainer startLink_container in startLinks)
            {
                TCCNode startLink = startLink_container.mainController;
                // isSNetNumberB, printRS485, printCommsAdaptorWireForSNetB, standalone and
                // linkHasBigCC are all false. As a result the first controller in the row gets no
                // IN wire from the left, and no bus lines pass through the bands.
                exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, startLink, false, false, false, false, false, startLink_container.isFSMLink);
            }
        }

        /// <summary>
        /// Systems wired straight to a controller with no link. The outdoor unit is placed at
        /// panelWidth + 20, with the same indoor chain as a linked system.
        /// </summary>
        private static void exportSystems(TAutoCAD autoCAD, ref float y, List<TPrintControlContainer> startSystems)
        {
            // Only containers whose node data is a system are drawn; any other container is
            // skipped without moving y.
            foreach (TPrintControlContainer startLink_container in startSystems)
            {
                TCCNode startLink = startLink_container.mainController;
                //export directly connected outdoors          
                if (startLink.ccData is TCCData_System)
                {
                    SystemModel systemModel = ((TCCData_System)startLink.ccData).systemObj;
                    
                    // Stands in for the controller row width of a link band, so the outdoor sits
                    // at 450 + 10 + 10 = 470.
                    float panelWidth = 450;
                    // Only its half, 15, is used, in the indoor x positions, like amyLineOffset in
                    // link bands.
                    float ySystemWidth = 30;
                    // With no outdoor units, a fallback outdoor symbol still marks the system and
                    // "(x0)" is printed.
                    if(systemModel.LegacyModel.OutdoorUnits.Count==0)
                        exportCentralControlsOUAutoCAD(autoCAD, null, systemModel.LegacyModel, panelWidth + 10 + projectWiringSlope, y, 0, false);
                    else
                        exportCentralControlsOUAutoCAD(autoCAD, (TOutdoor)systemModel.LegacyModel.OutdoorUnits[0], systemModel.LegacyModel, panelWidth + 10 + projectWiringSlope, y, systemModel.LegacyModel.OutdoorUnits.Count, false);

                    // Without an adaptor the first indoor is at 450 + 100 + 50 + 15 = 615 and the
                    // second at 450 + 210 + 120 + 15 = 795.
                    float interfaceAdaptorStartX = 50;
                    float interfaceAdaptorEndX = 120;
                    // An interface adaptor widens the layout: the first indoor moves from +50 to
                    // +120 and the second from +120 to +160. The adaptor symbol sits in the freed
                    // space.
                    if (systemModel.InterfaceAdaptors.Count > 0)
                    {
                        // With an adaptor the indoors move to 685 and 835.
                        interfaceAdaptorStartX = 120;
                        interfaceAdaptorEndX = 160;

                        // Diagonal from the outdoor at (470, y - 70) down to (480, y - 80), right
                        // to x 520, up to y - 20, then along the indoor line with a V at x 580
                        // where the adaptor hangs.
                        autoCAD.addPolyLineToDXF(panelWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope, panelWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, panelWidth + 70, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 70, y - projectWiringSystemHeight + 10, panelWidth + 70, y - 20, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 70, y - 20, panelWidth + 70 + interfaceAdaptorStartX / 2 - projectWiringSlope, y - 20, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 70 + interfaceAdaptorStartX / 2 - projectWiringSlope, y - 20, panelWidth + 70 + interfaceAdaptorStartX / 2, y - 20 - projectWiringSlope, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 70 + interfaceAdaptorStartX / 2, y - 20 - projectWiringSlope, panelWidth + 70 + interfaceAdaptorStartX / 2 + projectWiringSlope, y - 20, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(panelWidth + 70 + interfaceAdaptorStartX / 2 + projectWiringSlope, y - 20, panelWidth + 100 + ySystemWidth / 2 - projectWiringSlope + interfaceAdaptorStartX, y - 20, 0, "PROJECT_CONTROLS");

                        // Symbol top-centred at (580, y - 35), just below the V's tip at y - 30,
                        // at 0.06 times the S-Net scale.
                        autoCAD.addToDXF(autoCAD.GetInterfaceAdapterDXF(TALVATOApplication.TALVATOData), panelWidth + 70 + interfaceAdaptorStartX / 2, y - 25 - projectWiringSlope, 0.06f * scaleIndoor_SNet, "INDOOR", "C", "T");
                        // Only the first adaptor's model name is printed, whatever the count.
                        autoCAD.addTextToDXF(panelWidth + 70 + interfaceAdaptorStartX / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", systemModel.InterfaceAdaptors.First().ModelName, "C");
                        // The adaptor symbol is drawn once. A count label appears only for two or
                        // more.
                        if (systemModel.InterfaceAdaptors.Count > 1)
                        {
                            autoCAD.addTextToDXF(panelWidth + 70 + interfaceAdaptorStartX / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet - 10, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", "(x" + systemModel.InterfaceAdaptors.Count.ToString() + ")", "C");
                        }

                        // Down-joint into the first indoor at x 685, from y - 20 to y - 30.
                        autoCAD.addPolyLineToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2 - projectWiringSlope, y - 20, panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2, y - 20 - projectWiringSlope, 0, "PROJECT_CONTROLS");
                    }//end if (systemModel.InterfaceAdaptors.Count>0)

                    // Indoors are taken from the system's drawing objects in list order.
                    List<TIndoor> Indoors = systemModel.LegacyModel.DrawingObjects.OfType<TIndoor>().ToList();
                    var firstIndoor_model = Indoors.FirstOrDefault();
                    // Only the first two indoors are drawn. A third or later one is shown by the
                    // "(xN)" count and a dashed gap.
                    var secondIndoor_model = Indoors.Count() > 1
                        ? Indoors.Skip(1).FirstOrDefault()
                        : null;

                    if (firstIndoor_model != null)
                    {
                        // Without an adaptor, this branch draws the wire from the outdoor to the
                        // first indoor, which the adaptor branch would otherwise draw.
                        if (systemModel.InterfaceAdaptors.Count == 0)
                        {
                            // Same route as the adaptor branch without the V: outdoor joint, up at
                            // x 520, then straight to the first indoor's joint at x 605.
                            autoCAD.addPolyLineToDXF(panelWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope, panelWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(panelWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, panelWidth + 70, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(panelWidth + 70, y - projectWiringSystemHeight + 10, panelWidth + 70, y - 20, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(panelWidth + 70, y - 20, panelWidth + 100 + ySystemWidth / 2 - projectWiringSlope + interfaceAdaptorStartX, y - 20, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2 - projectWiringSlope, y - 20, panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2, y - 20 - projectWiringSlope, 0, "PROJECT_CONTROLS");
                        }

                        if (secondIndoor_model != null)
                        {
                            // Up-joint leaving the first indoor toward the second.
                            autoCAD.addPolyLineToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2, y - 20 - projectWiringSlope, panelWidth + interfaceAdaptorStartX + 100 + ySystemWidth / 2 + projectWiringSlope, y - 20, 0, "PROJECT_CONTROLS");
                            if (Indoors.Count > 2)
                            {
                                // Solid start of the dashed stretch, from 625 to 643 without an
                                // adaptor and from 695 to 713 with one.
                                autoCAD.addPolyLineToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2 + projectWiringSlope, y - 20, panelWidth + interfaceAdaptorStartX + 143, y - 20, 0, "PROJECT_WIRING");
                                // Count of all indoors, written at 450 + 170 +
                                // interfaceAdaptorStartX, 28 above the band bottom.
                                autoCAD.addTextToDXF(panelWidth + positionLabelNumberIndoor_Left + interfaceAdaptorStartX, y - projectWiringSystemHeight + 28, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", "(x" + Indoors.Count.ToString() + ")", "L");
                                // Dashes run from 650 to 770 without an adaptor, which gives 12
                                // dashes, and from 720 to 810 with one, which gives 9.
                                float finalIndoorX = panelWidth + 200 + interfaceAdaptorEndX;
                                // Dashes of 3 units every 10, marking the indoors left out between
                                // the second and the last.
                                for (float i = panelWidth + 150 + interfaceAdaptorStartX; i < finalIndoorX; i += 10)
                                {
                                    autoCAD.addPolyLineToDXF(i, y - 20, i + 3, y - 20, 0, "PROJECT_WIRING");
                                }

                                // Closes the gap from the last dash to the second indoor's joint
                                // at 785, or 825 with an adaptor.
                                autoCAD.addPolyLineToDXF(finalIndoorX, y - 20, panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2 - projectWiringSlope, y - 20, 0, "PROJECT_WIRING");
                            }
                            else
                            {
                                // With exactly two indoors, the line from the first indoor to the
                                // second is solid.
                                autoCAD.addPolyLineToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2 + projectWiringSlope, y - 20, panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2 - projectWiringSlope, y - 20, 0, "PROJECT_WIRING");
                            }
                            // Down-joint into the second indoor.
                            autoCAD.addPolyLineToDXF(panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2 - projectWiringSlope, y - 20, panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2, y - 20 - projectWiringSlope, 0, "PROJECT_WIRING");
                        }

                        // Indoor symbols hang from y - 35 at each model's own scale factor times
                        // the S-Net scale, with the model name centred below.
                        autoCAD.addToDXF(autoCAD.getIndoorDXF(firstIndoor_model.IndoorDataObject.model, TALVATOApplication.TALVATOData), panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2, y - projectWiringSystemHeight / 2 + 10, autoCAD.getIndoorScaleFactor(firstIndoor_model.IndoorDataObject.model) * scaleIndoor_SNet, "INDOOR", "C", "T");
                        autoCAD.addTextToDXF(panelWidth + 100 + interfaceAdaptorStartX + ySystemWidth / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", firstIndoor_model.IndoorDataObject.model, "C");

                        // Compared by reference, so the second symbol is left out only when both
                        // entries are the same object.
                        if (secondIndoor_model != null && firstIndoor_model != secondIndoor_model)
                        {
                            autoCAD.addToDXF(autoCAD.getIndoorDXF(secondIndoor_model.IndoorDataObject.model, TALVATOApplication.TALVATOData), panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2, y - projectWiringSystemHeight / 2 + 10, autoCAD.getIndoorScaleFactor(secondIndoor_model.IndoorDataObject.model) * scaleIndoor_SNet, "INDOOR", "C", "T");
                            autoCAD.addTextToDXF(panelWidth + 210 + interfaceAdaptorEndX + ySystemWidth / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", secondIndoor_model.IndoorDataObject.model, "C");
                        }
                    }//end if

                    // Each directly connected system takes one band, whether or not it has
                    // indoors.
                    y -= projectWiringSystemHeight;
                }
            }
        }

        /// <summary>
        /// Emergency shut-down: a switch box with a circle at x 20 to 40, a feed to x = 100, and
        /// each child adaptor stacked below. The y -= 10 leaves a gap above each box.
        /// </summary>
        private static void exportESs(TAutoCAD autoCAD, ref float y, List<TPrintControlContainer> startESControllers)
        {
            // Each controller adds a 10-unit gap and its switch box, then either one empty band or
            // its adaptors.
            for (int i = 0; i < startESControllers.Count; i++)
            {

                TPrintControlContainer startIC_container = startESControllers[i];
                y -= 10;

                // Caption centred at x 33.5, with its baseline four text heights above the box top
                // at y - 7.
                autoCAD.addTextToDXF(33.5f, y - 17 + 10 + autoCAD.TextHeightOriginal * 4, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", TALVATOApplication.translateString(687), "C");
                // Box from x 20 to 40 and from y - 27 to y - 7, centred on the feed line at y -
                // 17.
                autoCAD.addPolyLineToDXF(20, y - 17 - 10, 40, y - 17 - 10, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(20, y - 17 + 10, 40, y - 17 + 10, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(20, y - 17 + 10, 20, y - 17 - 10, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(40, y - 17 + 10, 40, y - 17 - 10, 0, "PROJECT_CONTROLS");
                // Circle of radius 6 in the box centre, drawn as an arc from 0 to 359.99 degrees.
                autoCAD.addArcToDXF(30, y - 17, 6, 0, 359.99f, "PROJECT_CONTROLS");
                // Feed from the box's right side to the adaptor column at x 100.
                autoCAD.addPolyLineToDXF(40, y - 17, 100, y - 17, 0, "PROJECT_CONTROLS");

                if (startIC_container.mainController.Nodes.Count == 0)
                {
                    y -= projectWiringSystemHeight;
                    continue;
                }

                // Children are drawn in tree order with exportAMYCommsAdaptorAutoCAD, so they
                // share the AMY bus layout and its end joints.
                for (int ii = 0; ii < startIC_container.mainController.Nodes.Count; ii++)
                {
                    bool isFirstCommsAdaptor = ii == 0;
                    bool isLastCommsAdaptor = ii >= ( startIC_container.mainController.Nodes.Count - 1);
                    // The first and last flags come from node positions, so a non-TCCNode child at
                    // either end leaves the real first or last adaptor with the inner joints.
                    if (startIC_container.mainController.Nodes[ii] is TCCNode)
                        exportAMYCommsAdaptorAutoCAD(autoCAD, (TCCNode)startIC_container.mainController.Nodes[ii], ref y, isFirstCommsAdaptor, isLastCommsAdaptor);
                }

            }
        }

        /// <summary>
        /// Draws a four-cell terminal strip numbered 1 to 4 that ends at x, with the text label 29
        /// units to the left of the strip. Example: with a cell width of 7.2, the strip runs from x
        /// - 28.8 to x.
        /// </summary>
        private static void Print1234(TAutoCAD autoCAD, float x, float y, string text)
        {
            string number = string.Empty;
            // Reads the fsm* sizes, so it is only meaningful after an FSM link has set them.
            float fontHeight = fsmOutdoorConnectorHeight * 0.5f;
            // Strip length, four cells. The strip is drawn ending at x, so x is moved to its left
            // end first.
            float lineLength = fsmOutdoorConnectorWidth * 4;
            x -= lineLength;
            float line_x = x;
            // Numbers 1 to 4 run left to right, each centred in its cell. Dividers follow cells 1
            // to 3, and the outer edges come after the loop.
            for (var i = 1; i < 5; i++)
            {
                number = i.ToString();
                // Vertically centred: with a cell height of 6 and a font of 3, the baseline sits
                // 1.5 above y.
                autoCAD.addTextToDXF(line_x + fsmOutdoorConnectorWidth / 2, y + (fsmOutdoorConnectorHeight - fontHeight) / 2, fontHeight, "PROJECT_CONTROLS", "STANDARD", number, "C");
                line_x += fsmOutdoorConnectorWidth;
                if (i != 4)
                    autoCAD.addPolyLineToDXF(line_x, y, line_x, y + fsmOutdoorConnectorHeight, 0, "PROJECT_CONTROLS");
            }

            autoCAD.addPolyLineToDXF(x, y, x + lineLength, y, 0, "PROJECT_CONTROLS");
            autoCAD.addPolyLineToDXF(x, y + fsmOutdoorConnectorHeight, x + lineLength, y + fsmOutdoorConnectorHeight, 0, "PROJECT_CONTROLS");
            autoCAD.addPolyLineToDXF(x, y, x, y + fsmOutdoorConnectorHeight, 0, "PROJECT_CONTROLS");
            autoCAD.addPolyLineToDXF(x + lineLength, y, x + lineLength, y + fsmOutdoorConnectorHeight, 0, "PROJECT_CONTROLS");

            // Caption 29 left of the strip's left end, on the same baseline as the numbers.
            autoCAD.addTextToDXF(x - 29, y + (fsmOutdoorConnectorHeight - fontHeight) / 2, fontHeight, "PROJECT_CONTROLS", "STANDARD", text, "L");
        }

        /// <summary>
        /// Outdoor symbol for a central-control band: bottom-centred 20 units above the band's
        /// bottom edge. The system name is right-aligned 30 to the right, and the unit count goes
        /// to the left.
        /// </summary>
        static void exportCentralControlsOUAutoCAD(TAutoCAD autoCAD, TOutdoor outdoor, TSystem system, float x, float y, int OUCount,
            bool isFSMLink
            )
        {
            //whether OU is null - we must print something to represent link
            string[] dxfDescriptionStrings = autoCAD.getOutdoorDXF("SPW-C0705DXHN8", TALVATOApplication.TALVATOData);
            // When outdoor is null, the fixed model's drawing stands in so the band is never left
            // empty.
            if (outdoor != null)
            {
                dxfDescriptionStrings = autoCAD.getOutdoorDXF(outdoor.Model, TALVATOApplication.TALVATOData);
            }

            // Bottom anchor of the outdoor, 20 above the band bottom; with y = 0 it is -70.
            float startY = y - projectWiringSystemHeight + 20;

            // Drawn at 1.5 times the outdoor scale correction and anchored at its bottom centre,
            // so it stands on startY.
            autoCAD.addToDXF(dxfDescriptionStrings, x, startY,
                ((autoCAD.outdoor_scaleCorrection) * 1.5f),
                "OUTDOOR", "C", "B");

            autoCAD.addTextToDXF(x + positionLabelSystemRightBorder, y - projectWiringSystemHeight + distanceToModelFromUpOutdoor_SNet,
                autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", system.SystemName, "R");

            // Prints the count passed in; calls for a system without outdoors pass 0.
            autoCAD.addTextToDXF(x + positionLabelNumberOutdoor_Left, y - projectWiringSystemHeight + 28, autoCAD.TextHeight * 4,
                "PROJECT_CONTROLS", "STANDARD", "(x" + OUCount.ToString() + ")", "L");

            // FSM links add IN and OUT terminal strips left of the outdoor. IN is stacked one
            // connector height plus a 3 unit gap above OUT.
            if (isFSMLink)
            {
                // With a cell height of 6, the IN strip's bottom is at startY + 9 and OUT's is at
                // startY. Both strips end at x - 13.
                Print1234(autoCAD,
                    x - fsmOutdoorRightOffset,
                    startY + fsmOutdoorConnectorHeight + fsmOffsetBetweenOutdoorConnectors,
                    IN);

                Print1234(autoCAD,
                    x - fsmOutdoorRightOffset,
                    startY,
                    OUT);
            }
        }

        /// <summary>
        /// True when no child is a SYSTEM node, so there are no outdoor bands to draw for the link.
        /// </summary>
        private static bool isLinkEmpty(TCCNode linkNode)
        {
            // Only direct children are checked; systems deeper in the tree are not counted.
            bool isLinkEmpty = true;
            foreach (var nodeObject in linkNode.Nodes)
            {
                if (nodeObject is TCCNode && ((TCCNode)nodeObject).ccData.CCType == TCCData.eCCType.SYSTEM)
                {
                    isLinkEmpty = false;
                    break;
                }
            }

            return isLinkEmpty;
        }

        /// <summary>
        /// Draws one link band: a label box, a row of small central controllers along y - 20
        /// (grouped by type, one symbol per type with a quantity), then one band per system under
        /// the link.
        /// </summary>
        static void exportProjectSystemControllersAndSystemsAutoCAD(TAutoCAD autoCAD, ref float y, TCCNode linkNode,
            bool isSNetNumberB, bool printRS485, bool printCommsAdaptorWireForSNetB,
            bool standalone, bool linkHasBigCC, bool isFSMLink

            )
        {
            // The controller row line runs 20 below y, and the V joints dip down from there.
            float interfaceLineWidth = 20;
            // Only its half, 15, is used, in the indoor x positions of a band.
            float amyLineOffset = 30;
            // Horizontal pitch between controller types in the row.
            float lineOffset = 57;

            int componentsCount = 7;
            // Fixed width of the controller row: 108 + 57 * 7 = 507, whatever the number of types.
            // The system drop line is always at this x.
            float paddingX = 16;
            float allControllersWidth = 108 + lineOffset * componentsCount;

            //grid,FSM
            if (isFSMLink)
            {
                // Terminal sizes follow the text height. Example: text height 1 gives a height of
                // 6, a width of 7.2 and an offset of 7.2 * 2 + 13 - 10 - 10 = 7.4.
                fsmOutdoorConnectorHeight = autoCAD.TextHeight * 6;
                fsmOutdoorConnectorWidth = fsmOutdoorConnectorHeight * 1.2f;
                fsmLinkOffsetX = fsmOutdoorConnectorWidth * 2 + fsmOutdoorRightOffset - 10 - projectWiringSlope;
            }

            int linkNumber = -1;
            // Links without a link number are labelled plain "Link".
            if (linkNode.ccData is TCCData_Link)
                linkNumber = ((TCCData_Link)(linkNode.ccData)).linkNo;

            string linkLabel = "";
            if (linkNumber == -1)
                linkLabel = "Link";
            else
                linkLabel = "Link " + linkNumber.ToString();

            // Standalone and FSM bands have no label box.
            if (!standalone && !isFSMLink)
            {
                // Label at x 190 with its baseline 10 below y. The box around it runs from x 188
                // to 232 and from y - 12 to 2 units above the text top.
                autoCAD.addTextToDXF(190, ((y - 35) + 25), autoCAD.TextHeightOriginal * 6,
                    "PROJECT_CONTROLS", "STANDARD", linkLabel, "L");

                autoCAD.addPolyLineToDXF(188, ((y - 35 - 2) + 25), 232, ((y - 35 - 2) + 25), 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(232, ((y - 35 - 2) + 25), 232, ((y - 35) + 25 + autoCAD.TextHeightOriginal * 6 + 2), 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(232, ((y - 35) + 25 + autoCAD.TextHeightOriginal * 6 + 2), 188, ((y - 35) + 25 + autoCAD.TextHeightOriginal * 6 + 2), 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(188, ((y - 35) + 25 + autoCAD.TextHeightOriginal * 6 + 2), 188, ((y - 35) + 25 - 2), 0, "PROJECT_CONTROLS");
            }
          
            // Holds an x: where the row line starts and, after each type is drawn, the x of the
            // last symbol.
            float lastLineY = 0;

            float xAxisSNet;//x axis for first line after SNet
            // B lines start at 107, on the first comms adaptor's down wire. A lines start at 115.
            // The first controller goes 10 units further right.
            if (isSNetNumberB)
            {
                lastLineY = 107; //middle of 1st comms adaptor
                xAxisSNet = lastLineY + 10;
            }
            else
            {
                lastLineY = 115; //after 2nd comms adaptor
                xAxisSNet = lastLineY + 10;
            }

            // The last SYSTEM child found. Bands for other systems get a joining stub.
            TCCNode systemControllerNode = null;

            // Per-type counts of the link's children. Each type is drawn once, with its count in
            // the label.
            int iSATcc = 0;
            int iLonWorkscc = 0;
            int iOnOffcc = 0;
            int iIU_SPcc = 0;
            int iSchTimercc = 0;
            int iWebController = 0;

            // Deferred queries over the link's child nodes. The count and the grouping below each
            // run them again.
            var elements = linkNode.Nodes.OfType<TCCNode>().Select(n => n.ccData);
            // DB-mapped data among those children, counted and grouped separately from the fixed
            // types.
            var dbMappedElements = elements.OfType<ITCCData_DBMapped>();

            string systemSPPN = "";
            string lonWorksPN = "";
            string onOffPN = "";
            string iuspPN = "";
            string schtimerPN = "";
            string cMultiControllerPN = "";
            string webControllerPN = "";

            //FSM
            int fsmSystemCount = 0;
            string fsmSystemPN = string.Empty;
            // The link node itself, not its children, supplies the cool/heat selector count for an
            // FSM link, so the count is 0 or 1.
            if (linkNode.ccData != null && linkNode.ccData.CCType == TCCData.eCCType.COOL_HEAT_SELECTOR)
            {
                fsmSystemCount++;
                fsmSystemPN = linkNode.ccData.partModel;
            }

            // Only the last part number seen is kept per type. Mixed part numbers of one type are
            // labelled with the last one.
            foreach (var nodeObject in linkNode.Nodes)
            {
                // Only TCCNode children are classified; other tree nodes are ignored.
                if (nodeObject is TCCNode)
                {
                    TCCNode workNode = (TCCNode)nodeObject;
                    if (workNode.ccData.CCType == TCCData.eCCType.SYSTEM)
                    {
                        // A SYSTEM node is remembered but not counted as a controller. When
                        // several are present, the last one wins.
                        systemControllerNode = workNode;
                        continue;
                    }

                    // Every child in the OU interface class is counted here and drawn with the
                    // OU_SP symbol, whatever its type.
                    if (workNode.ccData.CCClass == TCCData.eCCClass.OU_INTERFACE)
                    {
                        iSATcc++;
                        systemSPPN = workNode.ccData.partModel;
                        continue;
                    }

                    // SMALL_CC children of types not listed below are not counted or drawn.
                    if (workNode.ccData.CCClass == TCCData.eCCClass.SMALL_CC)
                    {
                        if (workNode.ccData.CCType == TCCData.eCCType.LONWORKS)
                        {
                            iLonWorkscc++;
                            lonWorksPN = workNode.ccData.partModel;
                            continue;

                        }
                        if (workNode.ccData.CCType == TCCData.eCCType.ON_OFF)
                        {
                            iOnOffcc++;
                            onOffPN = workNode.ccData.partModel;
                            continue;

                        }
                        if (workNode.ccData.CCType == TCCData.eCCType.IU_SP)
                        {
                            iIU_SPcc++;
                            iuspPN = workNode.ccData.partModel;
                            continue;

                        }

                        if (workNode.ccData.CCType == TCCData.eCCType.SCHEDULE_TIMER)
                        {
                            iSchTimercc++;
                            schtimerPN = workNode.ccData.partModel;
                            continue;
                        }

                        if (workNode.ccData.CCType == TCCData.eCCType.WEB_CONTROLLER)
                        {
                            iWebController++;
                            webControllerPN = workNode.ccData.partModel;
                            continue;
                        }
                    }
                }
            }

            // Stays true until the first type is drawn. The first symbol's IN wire starts at
            // lastLineY itself; later wires start 16 past the previous symbol.
            var firstSmall = true;
            // Total expected in the row. The closing line is drawn after the type whose running
            // total reaches it.
            int componentsQty = (isFSMLink) ?
                fsmSystemCount
                : (iLonWorkscc + iOnOffcc + iIU_SPcc + dbMappedElements.Count() + iSchTimercc + iSATcc + iWebController);
            int elementIndex = 0;
            // With no controllers, a bare line spans the row so the system drop still has a start.
            // On an FSM link the line stops short by the terminal offset.
            if (componentsQty == 0 && !standalone)
            {
                if (isFSMLink)
                {
                    // Example: with a text height of 1 the offset is 7.4, so the line ends at 507
                    // - 7.4 = 499.6, where the FSM drop line runs.
                    autoCAD.addPolyLineToDXF(lastLineY, y - interfaceLineWidth, allControllersWidth - fsmLinkOffsetX, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                }
                else
                {
                    // From 115, or 107 on a B line, to the row end at 507.
                    autoCAD.addPolyLineToDXF(lastLineY, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                }
            }
            else if(!isFSMLink)
            {
                // Each type below follows the same pattern: draw it, move x by 57, and after the
                // type that makes the running total reach componentsQty, close the line out to the
                // row width.
                if (iLonWorkscc > 0)
                {
                    // Worked example on an A line with 2 LonWorks and 1 on/off controller:
                    // LonWorks is drawn at x 125, the on/off at 182 with its IN wire from 141, and
                    // the closing line runs from 198 to 507.
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.LONWORKS,
                        iLonWorkscc, ((linkHasBigCC || !firstSmall)), lonWorksPN);
                    // Counted by quantity, not by type, so the total reaches componentsQty after
                    // the last type that is present.
                    elementIndex += iLonWorkscc;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                if (iOnOffcc > 0)
                {
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.ON_OFF,
                        iOnOffcc, ((linkHasBigCC || !firstSmall)), onOffPN);
                    elementIndex += iOnOffcc;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                if (iIU_SPcc > 0)
                {
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.IU_SP,
                        iIU_SPcc, ((linkHasBigCC || !firstSmall)), iuspPN);
                    elementIndex += iIU_SPcc;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                // DB-mapped controllers are grouped by Id, so each distinct controller gets its
                // own symbol and quantity.
                foreach (var cmultiControllerGroup in dbMappedElements.GroupBy(c => c.Id))
                {
                    // Quantity of this controller across the link, shown as the label's count.
                    int controllerCount = cmultiControllerGroup.Count();

                    exportSmallCentral_DBMapped(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, cmultiControllerGroup.First(),
                        controllerCount, ((linkHasBigCC || !firstSmall)), cMultiControllerPN);
                    elementIndex += controllerCount;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                if (iSchTimercc > 0)
                {
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.SCHEDULE_TIMER,
                        iSchTimercc, ((linkHasBigCC || !firstSmall)), schtimerPN);
                    elementIndex += iSchTimercc;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                if (iSATcc > 0)
                {
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.OU_SP,
                        iSATcc, ((linkHasBigCC || !firstSmall)), systemSPPN);
                    elementIndex += iSATcc;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }

                if (iWebController > 0)
                {
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y, TCCData.eCCType.WEB_CONTROLLER, 
                        iWebController, ((linkHasBigCC || !firstSmall)), webControllerPN);
                    elementIndex += iWebController;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty) //last
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }
            }
            //FSM
            else
            {
                if (fsmSystemCount > 0)
                {
                    // Drawn without the V joint or IN wire, because exportSmallCentral skips both
                    // for this type.
                    exportSmallCentral(autoCAD, firstSmall, interfaceLineWidth, xAxisSNet, lastLineY, y,
                        TCCData.eCCType.COOL_HEAT_SELECTOR,
                        fsmSystemCount,
                        ((linkHasBigCC || !firstSmall)),
                        fsmSystemPN
                        );
                    elementIndex += fsmSystemCount;

                    lastLineY = xAxisSNet;
                    if (elementIndex == componentsQty)
                        autoCAD.addPolyLineToDXF(lastLineY + paddingX, y - interfaceLineWidth, allControllersWidth - fsmLinkOffsetX, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    xAxisSNet += lineOffset;
                    firstSmall = false;
                }
            }

            // A link with no systems keeps the bus lines that pass through it and reserves one
            // band.
            if (isLinkEmpty(linkNode))
            {
                // Carries the comms adaptor wire at x 107 through the empty band, starting under
                // the row.
                if (printCommsAdaptorWireForSNetB)
                {
                    autoCAD.addPolyLineToDXF(107, y - interfaceLineWidth - 5, 107, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                }
                if (isSNetNumberB)
                {
                    // B line entry from y down to the row at y - 20.
                    autoCAD.addPolyLineToDXF(107, y, 107, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                }

                if (printRS485 && isSNetNumberB)
                {
                    // RS485 bus at x 90 through the whole band.
                    autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y, 100 - projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                }
                y -= projectWiringSystemHeight;
                return;
            }

            // Only the first system gets the controller row above it. Each later system gets a
            // short jog up to the band above.
            bool topLine = true;
            // Non-system children were already drawn in the row; here only system children produce
            // bands.
            for (int i = 0; i < linkNode.Nodes.Count; i++)
            {
                // Checks the data type rather than CCType, so the cast inside is safe for every
                // node that passes.
                if (linkNode.Nodes[i] is TCCNode && ((TCCNode)linkNode.Nodes[i]).ccData is TCCData_System)
                {
                    SystemModel systemModel = ((TCCData_System)(((TCCNode)linkNode.Nodes[i]).ccData)).systemObj;
                    // Standalone bands skip the drop lines but still draw the outdoor, bus lines
                    // and indoors.
                    if (!standalone)
                    {
                        if (isFSMLink)
                        {
                            // The first band's FSM drop starts at the row height; later drops
                            // reach 20 up into the band above, so they join the previous drop.
                            var y2 = y - interfaceLineWidth;
                            if (!topLine)
                            {
                                y2 = y + interfaceLineWidth;
                            }
                            // The FSM drop ends four connector heights above the band bottom,
                            // where the IN strip sits.
                            autoCAD.addPolyLineToDXF(allControllersWidth - fsmLinkOffsetX, y2, allControllersWidth - fsmLinkOffsetX, y + fsmOutdoorConnectorHeight * 4 - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                        }
                        else
                        {
                            if (!topLine)
                            {
                                // Jog for later bands: up 10 from the row height to y - 10, right
                                // to x 527, then up to the band top, where the line from the band
                                // above ends.
                                autoCAD.addPolyLineToDXF(allControllersWidth, y - interfaceLineWidth, allControllersWidth, y - 10, 0, "PROJECT_CONTROLS");
                                autoCAD.addPolyLineToDXF(allControllersWidth, y - 10, allControllersWidth + interfaceLineWidth, y - 10, 0, "PROJECT_CONTROLS");
                                autoCAD.addPolyLineToDXF(allControllersWidth + interfaceLineWidth, y - 10, allControllersWidth + interfaceLineWidth, y, 0, "PROJECT_CONTROLS");
                            }
                            // Drop at x 507 to 10 above the band bottom, right to 517, then a
                            // diagonal up to the outdoor at (527, y - 70).
                            autoCAD.addPolyLineToDXF(allControllersWidth, y - interfaceLineWidth, allControllersWidth, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth, y - projectWiringSystemHeight + 10, allControllersWidth + 10, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth + 10, y - projectWiringSystemHeight + 10, allControllersWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope, 0, "PROJECT_CONTROLS");
                        }
                    }

                    // A band draws a joining stub when its system is not the one directly under
                    // the controller.
                    if (systemControllerNode != null && systemModel.LegacyModel != ((TCCData_System)systemControllerNode.ccData).systemObj.LegacyModel && !isFSMLink)
                    {
                        // Stub from the outdoor joint down to the band bottom, continuing the line
                        // into the next band.
                        autoCAD.addPolyLineToDXF(allControllersWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope,
                            allControllersWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                    }
                    // The outdoor sits at x 527 in every band of a link.
                    if (systemModel.LegacyModel.OutdoorUnits.Count == 0)
                        exportCentralControlsOUAutoCAD(autoCAD, null, systemModel.LegacyModel, allControllersWidth + 10 + projectWiringSlope, y, 0, isFSMLink);
                    else
                        exportCentralControlsOUAutoCAD(autoCAD, (TOutdoor)systemModel.LegacyModel.OutdoorUnits[0], systemModel.LegacyModel, allControllersWidth + 10 + projectWiringSlope, y, systemModel.LegacyModel.OutdoorUnits.Count, isFSMLink);

                    //add lines
                    //add RS485
                    if (printRS485 && (!topLine || isSNetNumberB))
                    {
                        // Bus at x 90 for the full band.
                        autoCAD.addPolyLineToDXF(100 - projectWiringSlope, y, 100 - projectWiringSlope, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                    }
                    //add comms adaptor line
                    if (printCommsAdaptorWireForSNetB)
                    {
                        // The first band's B wire starts under the controller row (y - 25). Later
                        // bands run the full height.
                        if (topLine)
                            autoCAD.addPolyLineToDXF(107, y - interfaceLineWidth - 5, 107, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                        else
                            autoCAD.addPolyLineToDXF(107, y, 107, y - projectWiringSystemHeight, 0, "PROJECT_CONTROLS");
                    }

                    if (isSNetNumberB && topLine)
                    {
                        // First band of a B line: entry from y down to the row.
                        autoCAD.addPolyLineToDXF(107, y, 107, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                    }


                    //InterfaceAdaptor > 0
                    float interfaceAdaptorStartX = 50;
                    // Indoor x positions in a link band: first at 507 + 100 + 50 + 15 = 672,
                    // second at 507 + 210 + 120 + 15 = 852. An adaptor moves them to 742 and 892.
                    float interfaceAdaptorEndX = 120;
                    if (systemModel.InterfaceAdaptors.Count > 0)
                    {
                        interfaceAdaptorStartX = 120;
                        interfaceAdaptorEndX = 160;

                        // Same route as in exportSystems, based at 507: diagonal from (527, y -
                        // 70), right to 577, up to the row at y - 20, and a V at x 637 for the
                        // adaptor.
                        autoCAD.addPolyLineToDXF(allControllersWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope, allControllersWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, allControllersWidth + 70, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 70, y - projectWiringSystemHeight + 10, allControllersWidth + 70, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 70, y - interfaceLineWidth, allControllersWidth + 70 + interfaceAdaptorStartX / 2 - projectWiringSlope, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 70 + interfaceAdaptorStartX / 2 - projectWiringSlope, y - interfaceLineWidth, allControllersWidth + 70 + interfaceAdaptorStartX / 2, y - interfaceLineWidth - projectWiringSlope, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 70 + interfaceAdaptorStartX / 2, y - interfaceLineWidth - projectWiringSlope, allControllersWidth + 70 + interfaceAdaptorStartX / 2 + projectWiringSlope, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                        autoCAD.addPolyLineToDXF(allControllersWidth + 70 + interfaceAdaptorStartX / 2 + projectWiringSlope, y - interfaceLineWidth, allControllersWidth + 100 + amyLineOffset / 2 - projectWiringSlope + interfaceAdaptorStartX, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");

                        autoCAD.addToDXF(autoCAD.GetInterfaceAdapterDXF(TALVATOApplication.TALVATOData), allControllersWidth + 70 + interfaceAdaptorStartX / 2, y - 25 - projectWiringSlope, 0.06f * scaleIndoor_SNet, "INDOOR", "C", "T");
                        autoCAD.addTextToDXF(allControllersWidth + 70 + interfaceAdaptorStartX / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", systemModel.InterfaceAdaptors.First().ModelName, "C");
                        if (systemModel.InterfaceAdaptors.Count > 1)
                        {
                            autoCAD.addTextToDXF(allControllersWidth + 70 + interfaceAdaptorStartX / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet - 10, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", "(x" + systemModel.InterfaceAdaptors.Count.ToString() + ")", "C");
                        }

                        autoCAD.addPolyLineToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2 - projectWiringSlope, y - interfaceLineWidth,
                            allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2,
                            y - interfaceLineWidth - projectWiringSlope, 0, "PROJECT_CONTROLS");
                    }//end if (systemModel.InterfaceAdaptors.Count>0)

                    List<TIndoor> Indoors = systemModel.LegacyModel.DrawingObjects.OfType<TIndoor>().ToList();
                    var firstIndoor_model = Indoors.FirstOrDefault();
                    var secondIndoor_model = Indoors.Count() > 1
                        ? Indoors.Skip(1).FirstOrDefault()
                        : null;

                    // From here on the band repeats the direct-system layout, shifted to base 507
                    // and drawn at the row height y - 20.
                    if (firstIndoor_model != null)
                    {
                        if (systemModel.InterfaceAdaptors.Count == 0)
                        {
                            autoCAD.addPolyLineToDXF(allControllersWidth + 10 + projectWiringSlope, y - projectWiringSystemHeight + 10 + projectWiringSlope, allControllersWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth + 10 + projectWiringSlope + projectWiringSlope, y - projectWiringSystemHeight + 10, allControllersWidth + 70, y - projectWiringSystemHeight + 10, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth + 70, y - projectWiringSystemHeight + 10, allControllersWidth + 70, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth + 70, y - interfaceLineWidth, allControllersWidth + 100 + amyLineOffset / 2 - projectWiringSlope + interfaceAdaptorStartX, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                            autoCAD.addPolyLineToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2 - projectWiringSlope, y - interfaceLineWidth,
                            allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2,
                            y - interfaceLineWidth - projectWiringSlope, 0, "PROJECT_CONTROLS");
                        }

                        if (secondIndoor_model != null)
                        {
                            autoCAD.addPolyLineToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2, y - interfaceLineWidth - projectWiringSlope, allControllersWidth + interfaceAdaptorStartX + 100 + amyLineOffset / 2 + projectWiringSlope, y - interfaceLineWidth, 0, "PROJECT_CONTROLS");
                            if (Indoors.Count > 2)
                            {
                                autoCAD.addPolyLineToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2 + projectWiringSlope, y - interfaceLineWidth, allControllersWidth + interfaceAdaptorStartX + 143, y - interfaceLineWidth, 0, "PROJECT_WIRING");
                                autoCAD.addTextToDXF(allControllersWidth + positionLabelNumberIndoor_Left + interfaceAdaptorStartX, y - projectWiringSystemHeight + 28, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", "(x" + Indoors.Count.ToString() + ")", "L");

                                // Dashes run from 707 to 827 without an adaptor, and from 777 to
                                // 867 with one.
                                float finalIndoorX = allControllersWidth + 200 + interfaceAdaptorEndX;


                                for (float dashX = allControllersWidth + 150 + interfaceAdaptorStartX; dashX < finalIndoorX; dashX += 10)
                                {
                                    autoCAD.addPolyLineToDXF(dashX, y - interfaceLineWidth, dashX + 3, y - interfaceLineWidth, 0, "PROJECT_WIRING");
                                }

                                autoCAD.addPolyLineToDXF(finalIndoorX, y - interfaceLineWidth, allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2 - projectWiringSlope, y - interfaceLineWidth, 0, "PROJECT_WIRING");
                            }
                            else
                            {
                                autoCAD.addPolyLineToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2 + projectWiringSlope, y - interfaceLineWidth, allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2 - projectWiringSlope, y - interfaceLineWidth, 0, "PROJECT_WIRING");
                            }
                            autoCAD.addPolyLineToDXF(allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2 - projectWiringSlope, y - interfaceLineWidth, allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2, y - interfaceLineWidth - projectWiringSlope, 0, "PROJECT_WIRING");
                        }

                        autoCAD.addToDXF(autoCAD.getIndoorDXF(firstIndoor_model.IndoorDataObject.model, TALVATOApplication.TALVATOData), allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2, y - projectWiringSystemHeight / 2 + 10, autoCAD.getIndoorScaleFactor(firstIndoor_model.IndoorDataObject.model) * scaleIndoor_SNet, "INDOOR", "C", "T");
                        autoCAD.addTextToDXF(allControllersWidth + 100 + interfaceAdaptorStartX + amyLineOffset / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", firstIndoor_model.IndoorDataObject.model, "C");

                        if (secondIndoor_model != null && firstIndoor_model != secondIndoor_model)
                        {
                            autoCAD.addToDXF(autoCAD.getIndoorDXF(secondIndoor_model.IndoorDataObject.model, TALVATOApplication.TALVATOData), allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2, y - projectWiringSystemHeight / 2 + 10, autoCAD.getIndoorScaleFactor(secondIndoor_model.IndoorDataObject.model) * scaleIndoor_SNet, "INDOOR", "C", "T");
                            autoCAD.addTextToDXF(allControllersWidth + 210 + interfaceAdaptorEndX + amyLineOffset / 2, y - projectWiringSystemHeight / 2 - distanceToModelFromDownIndoor_SNet, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", secondIndoor_model.IndoorDataObject.model, "C");
                        }
                    }//end if

                    // Later bands get the jog, the full-height B wire and the RS485 run instead of
                    // the first-band forms.
                    topLine = false;
                    y -= projectWiringSystemHeight;
                }
            }
        }

        /// <summary>
        /// Draws one small central controller type at x = tX: the IN wire from the previous symbol,
        /// a V-shaped joint, the type's symbol and a label of up to five lines. prevX + 16 skips
        /// over the width of the previous symbol.
        /// </summary>
        static void exportSmallCentral(TAutoCAD autoCAD, bool firstSmall, float VAdjust, float tX, float prevX,
            float y, TCCData.eCCType controllerType, int qty, bool printINwiring, string partNo)
        {
            List<string> partNumberSegments = new List<string>();
            //x - fsm
            if (controllerType != TCCData.eCCType.COOL_HEAT_SELECTOR)
            {
                //IN linies
                if (printINwiring)
                {
                    // The first symbol's wire starts at lastLineY, the row start. Later wires
                    // start 16 right of the previous symbol's x, which is the right end of its V.
                    if (firstSmall)
                        autoCAD.addPolyLineToDXF(prevX, y - VAdjust, tX, y - VAdjust, 0, "PROJECT_CONTROLS");
                    else
                        autoCAD.addPolyLineToDXF(prevX + 16, y - VAdjust, tX, y - VAdjust, 0, "PROJECT_CONTROLS");
                }

                if (printINwiring)
                {
                    // The left arm of the V is drawn only together with the IN wire. The right arm
                    // is always drawn, so the line out to the next symbol has a start point.
                    autoCAD.addPolyLineToDXF(tX, y - VAdjust, tX + 8, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
                }
                autoCAD.addPolyLineToDXF(tX + 8, y - VAdjust - 8, tX + 16, y - VAdjust, 0, "PROJECT_CONTROLS");

            }//x

            if (controllerType == TCCData.eCCType.LONWORKS)
            {
                // Symbols hang from the V's tip at (tX + 8, y - VAdjust - 8).
                autoCAD.addToDXF(TAutoCAD.LONWORKS, tX + 8, y - VAdjust - 8, 0.035f, "PROJECT_CONTROLS", "C", "T");
            }
            else if (controllerType == TCCData.eCCType.SCHEDULE_TIMER)
            {
                autoCAD.addToDXF(TAutoCAD.SCH_TIMER, tX + 8, y - VAdjust - 8, 0.035f, "PROJECT_CONTROLS", "C", "T");
            }
            else if (controllerType == TCCData.eCCType.COOL_HEAT_SELECTOR)//x fsm
            {
                // This symbol is drawn at 150 times the usual 0.035 scale and moved 15 up, which
                // matches its own drawing units.
                float scaleConstant = 150;
                float horizontalPositionCorrection = 0.58f;
                autoCAD.addToDXF(TAutoCAD.COOL_HEAT, tX + 8 + horizontalPositionCorrection, y - VAdjust - 8 + 15, 0.035f * scaleConstant, "PROJECT_CONTROLS", "C", "T");
            }
            else if (controllerType == TCCData.eCCType.IU_SP)
            {
                // Box 20 wide and 12 tall starting at tX - 2, so it extends 2 units past the V on
                // each side.
                autoCAD.addPolyLineToDXF(tX - 2, y - VAdjust - 8, tX - 2 + 16 + 4, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX - 2, y - VAdjust - 8 - 12, tX - 2 + 16 + 4, y - VAdjust - 8 - 12, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX - 2, y - VAdjust - 8, tX - 2, y - VAdjust - 8 - 12, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX - 2 + 16 + 4, y - VAdjust - 8, tX - 2 + 16 + 4, y - VAdjust - 8 - 12, 0, "PROJECT_CONTROLS");

                // Seven circles spaced evenly across the 20-unit box.
                for (int i = 1; i <= 7; i++)
                {
                    // The first circle is near tX + 0.06 and the last near tX + 16.55, each of
                    // radius 1.05 and 4 below the box top.
                    autoCAD.addArcToDXF(tX - 2 + 2.7480917f * (i - 0.25f), y - VAdjust - 8 - 4, 1.05f, 0.0f, 359.99f, "PROJECT_CONTROLS");
                }
            }
            else if (controllerType == TCCData.eCCType.OU_SP)
            {

                // A 16 by 8 box with two circles of radius 1.2 at tX + 3 and tX + 8.
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX + 16, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8 - 8, tX + 16, y - VAdjust - 8 - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX, y - VAdjust - 8 - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX + 16, y - VAdjust - 8, tX + 16, y - VAdjust - 8 - 8, 0, "PROJECT_CONTROLS");

                autoCAD.addArcToDXF(tX + 3, y - VAdjust - 8 - 4, 1.2f, 0.0f, 359.99f, "PROJECT_CONTROLS");
                autoCAD.addArcToDXF(tX + 8, y - VAdjust - 8 - 4, 1.2f, 0.0f, 359.99f, "PROJECT_CONTROLS");
            }
            else if (controllerType == TCCData.eCCType.ON_OFF)
            {
                // A 16 by 16 box with a separator 12 below its top.
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX + 16, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8 - 16, tX + 16, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX + 16, y - VAdjust - 8, tX + 16, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");

                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8 - 12, tX + 16, y - VAdjust - 8 - 12, 0, "PROJECT_CONTROLS");

                // Key pitch is 4 across and 3 down; each key is 2 wide and 0.75 tall.
                float stepX = 4;
                float stepY = 3;
                float squareSize = 2;
                float squareHeight = 0.75f;

                for (int i = 1; i <= 4; i++)
                {
                    for (int ii = 1; ii <= 5; ii++)
                    {
                        // A 4 by 5 grid of small keys with the last row used only in columns 3 and
                        // 4, so 18 keys are drawn.
                        if (!(i <= 2 && ii > 4))
                        {
                            // The key in column i spans tX + 4i - 3 to tX + 4i - 1, so the columns
                            // start at 1, 5, 9 and 13 from tX. Row 5 lies 13.125 below the box
                            // top, under the separator.
                            autoCAD.addPolyLineToDXF(tX + i * stepX - stepX / 2 - squareSize / 2,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2,
                                tX + i * stepX - stepX / 2 - squareSize / 2 + squareSize,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2, 0, "PROJECT_CONTROLS");

                            autoCAD.addPolyLineToDXF(tX + i * stepX - stepX / 2 - squareSize / 2 + squareSize,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2,
                                tX + i * stepX - stepX / 2 - squareSize / 2 + squareSize,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2 - squareHeight, 0, "PROJECT_CONTROLS");

                            autoCAD.addPolyLineToDXF(tX + i * stepX - stepX / 2 - squareSize / 2 + squareSize,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2 - squareHeight,
                                tX + i * stepX - stepX / 2 - squareSize / 2,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2 - squareHeight, 0, "PROJECT_CONTROLS");

                            autoCAD.addPolyLineToDXF(tX + i * stepX - stepX / 2 - squareSize / 2,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2 - squareHeight,
                                tX + i * stepX - stepX / 2 - squareSize / 2,
                                y - VAdjust - 8 - ii * stepY + stepY / 2 + squareHeight / 2, 0, "PROJECT_CONTROLS");
                        }
                    }
                }
            }
            else
            {
                // A plain 16 by 16 box for types without their own drawing, such as web
                // controllers.
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX + 16, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8 - 16, tX + 16, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX, y - VAdjust - 8, tX, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");
                autoCAD.addPolyLineToDXF(tX + 16, y - VAdjust - 8, tX + 16, y - VAdjust - 8 - 16, 0, "PROJECT_CONTROLS");
            }
            // Types not listed here get no label, since the segment list stays empty and the count
            // check below skips them.
            if (controllerType == TCCData.eCCType.LONWORKS)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(219) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.ON_OFF)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(645) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.IU_SP)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(518) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.SCHEDULE_TIMER)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(217) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.OU_SP)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(220) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.COOL_HEAT_SELECTOR)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(795) + " " + partNo, qty);
            else if (controllerType == TCCData.eCCType.WEB_CONTROLLER)
                partNumberSegments = assembleSmallCCModel(TALVATOApplication.translateString(801) + " " + partNo, qty);

            if (partNumberSegments.Count > 0)
            {
                // The label starts lower for taller symbols, so the text clears the symbol's
                // bottom edge.
                float yOffset;
                // With VAdjust 20 the LonWorks label starts at y - 44. OU_SP, IU_SP and on/off
                // labels start 2, 4 and 7 text heights lower, and other types 4 lower.
                if (controllerType == TCCData.eCCType.LONWORKS)
                    yOffset = y - VAdjust - 8 - 16;
                else if (controllerType == TCCData.eCCType.OU_SP)
                    yOffset = y - VAdjust - 8 - 16 - autoCAD.TextHeight * 4 / 2;
                else if (controllerType == TCCData.eCCType.IU_SP)
                    yOffset = y - VAdjust - 8 - 16 - autoCAD.TextHeight * 4;
                else if (controllerType == TCCData.eCCType.ON_OFF)
                    yOffset = y - VAdjust - 8 - 16 - autoCAD.TextHeight * 7;
                else
                    yOffset = y - VAdjust - 8 - 16 - autoCAD.TextHeight * 4;

                // Lines are centred at tX + 8 and spaced 5 original text heights apart.
                autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                    "STANDARD", partNumberSegments[0], "C");
                // Only the first five segments are drawn. Longer names lose their last words.
                if (partNumberSegments.Count > 1)
                {
                    yOffset -= autoCAD.TextHeightOriginal * 5;
                    autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                        "STANDARD", partNumberSegments[1], "C");
                }
                if (partNumberSegments.Count > 2)
                {
                    yOffset -= autoCAD.TextHeightOriginal * 5;
                    autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                        "STANDARD", partNumberSegments[2], "C");
                }
                if (partNumberSegments.Count > 3)
                {
                    yOffset -= autoCAD.TextHeightOriginal * 5;
                    autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                        "STANDARD", partNumberSegments[3], "C");
                }
                if (partNumberSegments.Count > 4)
                {
                    yOffset -= autoCAD.TextHeightOriginal * 5;
                    autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                        "STANDARD", partNumberSegments[4], "C");
                }
            }
        }

        /// <summary>
        /// DB-mapped version of exportSmallCentral. Its image and label come from the controller's
        /// data, and the partNo argument is not used.
        /// </summary>
        private static void exportSmallCentral_DBMapped(TAutoCAD autoCAD, bool firstSmall, float VAdjust, float tX, float prevX,
            float y, ITCCData_DBMapped controller, int qty, bool printINwiring, string partNo)
        {
            List<string> partNumberSegments = new List<string>();

            //IN linies
            if (printINwiring)
            {
                if (firstSmall)
                    autoCAD.addPolyLineToDXF(prevX, y - VAdjust, tX, y - VAdjust, 0, "PROJECT_CONTROLS");
                else
                    autoCAD.addPolyLineToDXF(prevX + 16, y - VAdjust, tX, y - VAdjust, 0, "PROJECT_CONTROLS");
            }

            if (printINwiring)
            {
                autoCAD.addPolyLineToDXF(tX, y - VAdjust, tX + 8, y - VAdjust - 8, 0, "PROJECT_CONTROLS");
            }
            autoCAD.addPolyLineToDXF(tX + 8, y - VAdjust - 8, tX + 16, y - VAdjust, 0, "PROJECT_CONTROLS");

            // The image key comes from the controller's data object.
            string dxfImageName = controller.DataObject.DxfImage;
            // The indexer throws if the controller's DxfImage key is not among the loaded images.
            autoCAD.addToDXF(TAutoCAD.DBMappedControllersImages[dxfImageName], tX + 8, y - VAdjust - 8, 0.035f, "PROJECT_CONTROLS", "C", "T");

            // Label from the type name and model. For example "A B" with qty 2 gives "A", "B",
            // "(x2)".
            partNumberSegments = assembleSmallCCModel(string.Format("{0} {1}", controller.DataObject.CCTypeName, controller.DataObject.Model), qty);
            
            // Same starting height as the default case in exportSmallCentral.
            float yOffset = y - VAdjust - 8 - 16 - autoCAD.TextHeight * 4;

            // assembleSmallCCModel always adds the quantity line, so index 0 is always there.
            autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                "STANDARD", partNumberSegments[0], "C");

            if (partNumberSegments.Count > 1)
            {
                yOffset -= autoCAD.TextHeightOriginal * 5;
                autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                    "STANDARD", partNumberSegments[1], "C");
            }
            if (partNumberSegments.Count > 2)
            {
                yOffset -= autoCAD.TextHeightOriginal * 5;
                autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                    "STANDARD", partNumberSegments[2], "C");
            }
            if (partNumberSegments.Count > 3)
            {
                yOffset -= autoCAD.TextHeightOriginal * 5;
                autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                    "STANDARD", partNumberSegments[3], "C");
            }
            if (partNumberSegments.Count > 4)
            {
                yOffset -= autoCAD.TextHeightOriginal * 5;
                autoCAD.addTextToDXF(tX + 8, yOffset, autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS",
                    "STANDARD", partNumberSegments[4], "C");
            }
        }

        /// <summary>
        /// Splits at every single space and appends "(xN)". Example: "Timer AB-1", 3 gives
        /// ["Timer", "AB-1", "(x3)"]. Repeated spaces give empty segments.
        /// </summary>
        private static List<string> assembleSmallCCModel(string modelName, int qty)
        {
            List<string> outArray = new List<string>();
            string tmpString = "";
            for (int i = 0; i < modelName.Length; i++)
            {
                string Character = modelName.Substring(i, 1);

                // Only a plain space splits the name; tabs and other whitespace stay inside the
                // segment.
                if (Character == " ")
                {
                    outArray.Add(tmpString);
                    tmpString = "";
                }
                else
                {
                    tmpString += Character;
                }
            }

            // A trailing space adds nothing extra, but a leading space adds an empty first
            // segment. An empty name yields only the count.
            if (tmpString != "")
            {
                outArray.Add(tmpString);
            }

            // The count line always comes last, so the list is never empty.
            outArray.Add("(x" + qty.ToString() + ")");
            return outArray;
        }

        /// <summary>
        /// Comms adaptor at x = 100 with its title and model. Its first two child nodes are drawn
        /// as the A and B lines, and any further child replaces the second.
        /// </summary>
        static void exportCommsAdaptorAutoCAD(TAutoCAD autoCAD, TCCNode commsAdaptor, ref float y, bool printRS485
            )
        {
            // Symbol's top-left at (100, y - 3.5). Captions are centred at x 110, with the title
            // six text heights above the model.
            autoCAD.addToDXF(TAutoCAD.COMMS, 100, y - 3.5f + 0, 0.058f, "PROJECT_CONTROLS", "L", "T");

            // Auto-compatible adaptors get one title; every other kind gets the PM title.
            if (commsAdaptor.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_AUTO)
                autoCAD.addTextToDXF(100 + 10, y + 1 + autoCAD.TextHeightOriginal * 6,
                    autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", translator.getString(218), "C");
            else
                autoCAD.addTextToDXF(100 + 10, y + 1 + autoCAD.TextHeightOriginal * 6,
                    autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", translator.getString(688), "C");

            autoCAD.addTextToDXF(100 + 10, y + 1,
                    autoCAD.TextHeightOriginal * 4, "PROJECT_CONTROLS", "STANDARD", commsAdaptor.ccData.partModel, "C");

            TCCNode miniCentral_Node = null;
            TCCNode miniCentral_Node2 = null;
            // The first TCCNode child is kept as the A line, and each later child overwrites the B
            // slot.
            for (int i = 0; i < commsAdaptor.Nodes.Count; i++)
            {
                if (commsAdaptor.Nodes[i] is TCCNode)
                {
                    TCCNode tempMiniCentralNode = (TCCNode)commsAdaptor.Nodes[i];

                    if (miniCentral_Node != null)
                        miniCentral_Node2 = tempMiniCentralNode;
                    else
                        miniCentral_Node = tempMiniCentralNode;
                }
            }

            if (miniCentral_Node != null)
            {
                // A line: it draws the B wire at x 107 only when a B line follows. linkHasBigCC is
                // true, so the first row symbol gets its IN wire.
                exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, miniCentral_Node, false, printRS485, (miniCentral_Node2 != null), false, true, false);
            }
            if (miniCentral_Node2 != null)
            {
                // B line: starts at the x 107 column and draws no further B wire.
                exportProjectSystemControllersAndSystemsAutoCAD(autoCAD, ref y, miniCentral_Node2, true, printRS485, false, false, true, false);
            }

            // An adaptor with no children still takes half a band.
            if (miniCentral_Node == null && miniCentral_Node2 == null)
                y -= projectWiringSystemHeight / 2;
        }

        static void exportInterfaceAdaptorsAutoCAD(TAutoCAD autoCAD, TProject project, TSystem system, bool wiring)
        {
            // Adaptors are matched to the system by reference.
            foreach (TSystemController tmpSC in project.projectControllers)
            {
                // Type code 9 marks interface adaptors.
                if (tmpSC.systemRef == system && tmpSC.SCtype == eSCType.INTERFACE_ADAPTOR)
                    exportInterfaceAdaptorAutoCAD(autoCAD, tmpSC, wiring);
            }

        }

        /// <summary>
        /// Draws an interface adaptor on the grid with a three-cell terminal strip. For power, two
        /// feeds go down to a single-phase supply label.
        /// </summary>
        static void exportInterfaceAdaptorAutoCAD(TAutoCAD autoCAD, TSystemController tmpSC, bool wiring)
        {
            // Example at grid (2, 1): the symbol sits at (171.5, -105), and the model text at
            // (170.1, -119).
            autoCAD.addToDXF(TAutoCAD.INT_ADAPT, (tmpSC.x + 0.45f) * autoCADGridSpacing, -1 * (tmpSC.y + 0.5f) * autoCADGridSpacing, 0.02f,
                "CONTROLLER", "C", "T");
            autoCAD.addTextToDXF((tmpSC.x + 0.43f) * autoCADGridSpacing, -1 * (tmpSC.y + 0.7f) * autoCADGridSpacing, autoCAD.TextHeight,
                "CONTROLLER", "STANDARD", TALVATOApplication.TALVATOData.getSystemControllerModel(tmpSC.SCtype), "C");

            string style;
            // The strip and its labels go on the wiring or the power layer, depending on the mode.
            style = wiring ? "CONTROL_WIRING" : "POWER";

            // Wiring puts the strip above the symbol centre (grid offset -0.193). Power puts it
            // below (+0.24).
            float verticalCoordsY = -1 * (tmpSC.y + 0.5f + (wiring ? -0.193f : (0.24f))) * autoCADGridSpacing;
            // Strip height is 3.5 units for wiring and 2.8 for power. At grid row 1 the strip top
            // is at -91.49 for wiring and -121.8 for power.
            float verticalDelta = (wiring ? 0.05f : (0.04f)) * autoCADGridSpacing;
            float addressesCoord = lowerIntervalNearInterfaceAdaptor_Wiring * autoCADGridSpacing;
            // The strip spans grid x + 0.3 to x + 0.6, three cells of 7 units each: at grid x 2,
            // from 161 to 182.
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f - 0.2f) * autoCADGridSpacing, verticalCoordsY, (tmpSC.x + 0.5f + 0.1f) * autoCADGridSpacing, verticalCoordsY, 0, style);
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f - 0.2f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, (tmpSC.x + 0.5f + 0.1f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, 0, style);

            // Dividers at both ends and, in that example, at 168 and 175.
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f - 0.2f) * autoCADGridSpacing, verticalCoordsY, (tmpSC.x + 0.5f - 0.2f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, 0, style);
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f - 0.1f) * autoCADGridSpacing, verticalCoordsY, (tmpSC.x + 0.5f - 0.1f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, 0, style);
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f + 0f) * autoCADGridSpacing, verticalCoordsY, (tmpSC.x + 0.5f + 0f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, 0, style);
            autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f + 0.1f) * autoCADGridSpacing, verticalCoordsY, (tmpSC.x + 0.5f + 0.1f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, 0, style);

            // Numbers are centred in the three cells. The connector name sits 0.2 grid right of
            // centre, past the strip.
            autoCAD.addTextToDXF((tmpSC.x + 0.5f - 0.15f) * autoCADGridSpacing, verticalCoordsY - verticalDelta + addressesCoord, autoCAD.TextHeight, style, "STANDARD", "1", "C");
            autoCAD.addTextToDXF((tmpSC.x + 0.5f - 0.05f) * autoCADGridSpacing, verticalCoordsY - verticalDelta + addressesCoord, autoCAD.TextHeight, style, "STANDARD", "2", "C");
            autoCAD.addTextToDXF((tmpSC.x + 0.5f + 0.05f) * autoCADGridSpacing, verticalCoordsY - verticalDelta + addressesCoord, autoCAD.TextHeight, style, "STANDARD", "3", "C");
            autoCAD.addTextToDXF((tmpSC.x + 0.5f + 0.2f) * autoCADGridSpacing, verticalCoordsY - verticalDelta + addressesCoord, autoCAD.TextHeight, style, "STANDARD", wiring ? "CN3" : "CN1", "C");

            if (!wiring)
            {
                // Feeds under terminals 1 and 3, 28 units long, ending above the supply label.
                autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f - 0.15f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, (tmpSC.x + 0.5f - 0.15f) * autoCADGridSpacing, verticalCoordsY - verticalDelta - 0.4f * autoCADGridSpacing, 0, "POWER");
                autoCAD.addPolyLineToDXF((tmpSC.x + 0.5f + 0.05f) * autoCADGridSpacing, verticalCoordsY - verticalDelta, (tmpSC.x + 0.5f + 0.05f) * autoCADGridSpacing, verticalCoordsY - verticalDelta - 0.4f * autoCADGridSpacing, 0, "POWER");
                // Built from the configured single-phase voltage.
                string power = TIndicationSettings.singlePhase.ToString() + "v ~50Hz";
                autoCAD.addTextToDXF((tmpSC.x + 0.5f - 0.05f) * autoCADGridSpacing, verticalCoordsY - verticalDelta - 0.44f * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", power, "C");
            }
        }

        /// <summary>
        /// Draws each indoor unit on the system grid. Grid cells are 70 units, and y is negated so
        /// grid rows go downward.
        /// </summary>
        static void exportIndoorUnitsAutoCAD(TAutoCAD autoCAD, SystemViewModelBase systemViewModel, bool piping, bool wiring, bool power)
        {
            // Scale multiplier for the SIMPLIFIED controller block.
            const float scale2 = 1.8f;
            // Scale multiplier for the wireless controller blocks.
            const float wirelessScaleFactor = 1.5f;

            TSystem system = systemViewModel.Model.LegacyModel;

            // Taken from the first outdoor only. In piping mode it suppresses the heating line for
            // every indoor.
            bool coolingOnlyOutdoor = false;
            if (system.OutdoorUnits.Count > 0)
            {
                TOutdoor tmpoutdoor = (TOutdoor)system.OutdoorUnits[0];
                if (TALVATOApplication.TALVATOData.isOutdoorCoolingOnly(tmpoutdoor.Model))
                    coolingOnlyOutdoor = true;
            }

            // Only indoor drawing objects are handled; other objects are skipped.
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor tmpIndoor = (TIndoor)system.DrawingObjects[i];

                    float shift = 0;
                    // The wiring layout moves indoor symbols 10.5 units left to make room for
                    // terminal blocks.
                    if (wiring)
                        shift = -0.15f * autoCADGridSpacing;

                    // Centred in its cell: at XPos 2, YPos 1 the symbol sits at (175, -105), or at
                    // x 164.5 in wiring mode.
                    autoCAD.addToDXF(autoCAD.getIndoorDXF(tmpIndoor.IndoorDataObject.model, TALVATOApplication.TALVATOData),
                       shift + (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing,
                       autoCAD.indoor_scaleCorrection,
                       "INDOOR", "C", "C");

                    // Cooling and sensible capacities with two decimals, printed only in piping
                    // mode.
                    string tmpString = tmpIndoor.distributedCooling.ToString("#0.00") + "kW/ " + tmpIndoor.distributedSensible.ToString("#0.00") + " kW";

                    float downStepY; //down - positive direction of axis Y, up - negative direction of axis Y

                    // Labels start under the pipe when it runs above the unit, and always in
                    // wiring mode.
                    if (tmpIndoor.pipeAboveIndoor | wiring)
                    {
                        downStepY = -1 * (tmpIndoor.YPos + distanceToFirstLineFromIndoor_Down) * autoCADGridSpacing;
                    }
                    else
                    {
                        downStepY = -1 * (tmpIndoor.YPos + distanceToFirstLineFromIndoor_Up) * autoCADGridSpacing;
                    }

                    // The model name is always the first label line.
                    autoCAD.addTextToDXF(shift + (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "TEXT", "STANDARD", tmpIndoor.IndoorDataObject.model, "C");
                    downStepY -= autoCAD.TextHeight * intervalBetweenLinesInIndoor;

                    // The room name follows in wiring mode when room names are shown.
                    if (wiring && systemViewModel.PaintRoomNames && tmpIndoor.roomInfo != null)
                    {
                        autoCAD.addTextToDXF(shift + (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "TEXT", "STANDARD", tmpIndoor.roomInfo.RoomName, "C");
                        downStepY -= autoCAD.TextHeight * intervalBetweenLinesInIndoor;
                    }

                    if (piping)
                    {

                        // The piping layout prints the room name here, after the model line.
                        if (systemViewModel.PaintRoomNames && tmpIndoor.roomInfo != null)
                        {
                            autoCAD.addTextToDXF(shift + (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "TEXT", "STANDARD", tmpIndoor.roomInfo.RoomName, "C");
                            downStepY -= autoCAD.TextHeight * intervalBetweenLinesInIndoor;
                        }

                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "COOLING", "STANDARD", tmpString, "C");
                        downStepY -= autoCAD.TextHeight * intervalBetweenLinesInIndoor;

                        // Heating is not printed when the first outdoor is cooling-only.
                        if (!coolingOnlyOutdoor)
                        {
                            bool tmpIndoorIsCoolingOnlyOutdoor = true;
                            // A three-pipe indoor whose parent is not downstream of the SVK gets
                            // the two-line note instead of a heating figure. An indoor without a
                            // parent keeps the heating figure.
                            if (system.threePipe && tmpIndoor.parentObject != null && !tmpIndoor.parentObject.downStreamOfSVK)
                                tmpIndoorIsCoolingOnlyOutdoor = false;

                            if (tmpIndoorIsCoolingOnlyOutdoor)
                            {
                                tmpString = tmpIndoor.distributedHeating.ToString("#0.00") + "kW";
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "HEATING", "STANDARD", tmpString, "C");
                            }
                            else
                            {
                                // Pulls the two-line three-pipe note 15 units back up.
                                downStepY += 15;

                                tmpString = translator.getString(202);
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.11f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "COOLING", "STANDARD", tmpString, "L");
                                downStepY -= autoCAD.TextHeight * intervalBetweenLinesInIndoor;

                                tmpString = translator.getString(28);
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.11f) * autoCADGridSpacing, downStepY, autoCAD.TextHeight, "COOLING", "STANDARD", tmpString, "L");
                            }
                        }

                        if (tmpIndoor.HasExpansionValve)
                        {
                            // Valve marker: a 2.8-unit square with both diagonals, at 0.72 to 0.76
                            // grid right and 0.45 to 0.49 grid down in the cell.
                            float x = tmpIndoor.XPos * autoCADGridSpacing;
                            float y = -1 * tmpIndoor.YPos * autoCADGridSpacing;

                            autoCAD.addPolyLineToDXF(x + 0.72f * autoCADGridSpacing, y - 0.45f * autoCADGridSpacing, x + 0.76f * autoCADGridSpacing, y - 0.49f * autoCADGridSpacing, 0, "PIPING");
                            autoCAD.addPolyLineToDXF(x + 0.72f * autoCADGridSpacing, y - 0.49f * autoCADGridSpacing, x + 0.76f * autoCADGridSpacing, y - 0.45f * autoCADGridSpacing, 0, "PIPING");

                            autoCAD.addPolyLineToDXF(x + 0.72f * autoCADGridSpacing, y - 0.45f * autoCADGridSpacing, x + 0.72f * autoCADGridSpacing, y - 0.49f * autoCADGridSpacing, 0, "PIPING");
                            autoCAD.addPolyLineToDXF(x + 0.76f * autoCADGridSpacing, y - 0.45f * autoCADGridSpacing, x + 0.76f * autoCADGridSpacing, y - 0.49f * autoCADGridSpacing, 0, "PIPING");

                            // "M" is centred above the square, and the valve model is written to
                            // its right.
                            autoCAD.addTextToDXF(x + 0.74f * autoCADGridSpacing, y - 0.45f * autoCADGridSpacing, autoCAD.TextHeightOriginal, "PIPING", "STANDARD", "M", "C");
                            autoCAD.addTextToDXF(x + 0.82f * autoCADGridSpacing - 1, y - 0.49f * autoCADGridSpacing, autoCAD.TextHeight, "PIPING", "STANDARD", tmpIndoor.ExpansionValve.Model, "L");
                        }
                    }//Piping//

                    // Split systems get no per-indoor power block.
                    if (power && !system.splitSystem)
                    {
                        //FUSE
                        float fuseWidth = 0.2f * autoCADGridSpacing;
                        // Power block worked at XPos 2, YPos 1: a fuse box 14 wide from x 168 to
                        // 182 with its top at -122.5 and two text heights tall. The L and N
                        // terminals are at 171.5 and 178.5.
                        float fuseY1 = -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing - 0.25f * autoCADGridSpacing;
                        float fuseHeight = autoCAD.TextHeight * 2;
                        float fuseWidthStep = 0.25f * autoCADGridSpacing;
                        float textY = -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing - 0.375f * autoCADGridSpacing;
                        float toResistanceBehindFuseY = 0.2f * autoCADGridSpacing;
                        float fuseX1 = (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - fuseWidth / 2 + fuseWidth / 4;
                        float fuseX2 = (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidth / 2 - fuseWidth / 4;

                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - fuseWidth / 2, fuseY1, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, 0, "POWER");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - fuseWidth / 2, fuseY1, 0, "POWER");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                        // Divider between the L and N cells.
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, fuseY1 - fuseHeight, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, fuseY1, 0, "POWER");

                        //Text
                        autoCAD.addTextToDXF(fuseX1, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "L", "C");
                        autoCAD.addTextToDXF(fuseX2, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "N", "C");

                        //resistance
                        float resistanceX = (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing;
                        // Isolator box 17.5 wide and 14 tall, from textY = -131.25 down to -145.25
                        // in the example.
                        autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY, 0, "POWER");
                        autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                        autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                        autoCAD.addPolyLineToDXF(resistanceX + fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");

                        // L and N run from the fuse box down to the isolator.
                        autoCAD.addPolyLineToDXF(fuseX1, fuseY1 - fuseHeight, fuseX1, textY, 0, "POWER");
                        autoCAD.addPolyLineToDXF(fuseX2, fuseY1 - fuseHeight, fuseX2, textY, 0, "POWER");

                        //cable break
                        autoCAD.addPolyLineToDXF(fuseX1, textY - toResistanceBehindFuseY, fuseX1, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");
                        // Below the isolator, each line continues 7 units.
                        autoCAD.addPolyLineToDXF(fuseX2, textY - toResistanceBehindFuseY, fuseX2, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");

                        // Inside the isolator, the L line carries a fuse symbol from 2.1 below
                        // textY, then a break between 8.4 below textY and the isolator bottom.
                        float fuseTopY = textY - 0.03f * autoCADGridSpacing;
                        float fuseBlockHeight = 3.1992f;
                        float fuseBottomY = textY - 0.12f * autoCADGridSpacing;

                        autoCAD.addPolyLineToDXF(fuseX1, textY, fuseX1, fuseTopY, 0, "POWER");
                        autoCAD.addToDXF(TAutoCAD.FUSE, fuseX1, fuseTopY, 0.03f, "POWER", "C", "T");
                        autoCAD.addPolyLineToDXF(fuseX1, fuseTopY - fuseBlockHeight, fuseX1, fuseBottomY, 0, "POWER");

                        // Height of the break mark and its circle radius, 0.35 units.
                        float cableBreak_circle_height = 2.1334f;
                        float cableBreakOutsideRadius = 0.005f * autoCADGridSpacing;

                        //top zero dim
                        autoCAD.addArcToDXF(fuseX1, fuseBottomY - cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                        //bottom zero dim
                        autoCAD.addArcToDXF(fuseX1, fuseBottomY - cableBreak_circle_height + cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                        //cable break leading line
                        autoCAD.addPolyLineToDXF(fuseX1 - 0.003f * autoCADGridSpacing, fuseBottomY - cableBreak_circle_height + 0.009f * autoCADGridSpacing, fuseX1 - 0.015f * autoCADGridSpacing, fuseBottomY - cableBreak_circle_height + 0.03f * autoCADGridSpacing, 0, "POWER");
                        //cable break lower line
                        autoCAD.addPolyLineToDXF(fuseX1, fuseBottomY - cableBreak_circle_height, fuseX1, textY - toResistanceBehindFuseY, 0, "POWER");

                        // N runs straight through the isolator.
                        autoCAD.addPolyLineToDXF(fuseX2, textY, fuseX2, textY - toResistanceBehindFuseY, 0, "POWER");

                        // Formatted with the current culture, so the decimal separator follows the
                        // user's settings.
                        string runningCurrent = string.Format(CultureInfo.CurrentCulture, "{0:0.##} A", tmpIndoor.RunningCurrent);
                        string inputPower = string.Format(CultureInfo.CurrentCulture, "{0:0.##} W", tmpIndoor.InputPower);
                        string fusedIsolator = tmpIndoor.FusedIsolator;

                        // Isolator caption and the unit's fused isolator text, beside the box 1.75
                        // right of its edge.
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidthStep / 2 + 0.025f * autoCADGridSpacing, textY - autoCAD.TextHeight, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(585), "L");
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + fuseWidthStep / 2 + 0.025f * autoCADGridSpacing, textY - autoCAD.TextHeight - autoCAD.TextHeight * 1.5f, autoCAD.TextHeight, "POWER", "STANDARD", fusedIsolator, "L");

                        // Supply label centred under the break lines.
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, textY - toResistanceBehindFuseY - autoCAD.TextHeight - autoCAD.TextHeight - 0.1f * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", TIndicationSettings.singlePhase.ToString() + "v ~50Hz", "C");

                        // The power labels use a fixed text height, and the shared value is put
                        // back afterwards for the next unit.
                        float tmpHeight = autoCAD.TextHeight;
                        autoCAD.TextHeight = sizeHeightPowerFromIndoor;

                        // Lines start 17.85 right of the unit centre: running current at centre
                        // height, input power 1.5 text heights lower.
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + distanceToLabelPowerFromIndoor_Right * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(583) + " : " + runningCurrent, "L");
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + distanceToLabelPowerFromIndoor_Right * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing - autoCAD.TextHeight * 1.5f, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(584) + " : " + inputPower, "L");

                        autoCAD.TextHeight = tmpHeight;
                    }
                    else if (wiring)
                    {
                        //printControllersWiring_Indoor
                        float height_WiringSignalLine = -1 * (tmpIndoor.YPos + 0.5f) * autoCADGridSpacing + 0.193f * autoCADGridSpacing;
                        // Strip height 3.5. Worked at XPos 2, YPos 1: the signal line is at -91.49
                        // and the lower row top at -121.94.
                        float heightHline = 0.05f * autoCADGridSpacing;

                        float heigh_T1T2T3 = height_WiringSignalLine-0.435f * autoCADGridSpacing;

                        // In that example the T10 cell runs from x 147 to 161, 28 to 14 units left
                        // of centre.
                        float x_T10_VS = (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing;

                        float y_T10_VS = height_WiringSignalLine;
                        float x_U_R = (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing;
                        float y_U_R = height_WiringSignalLine - heightHline;

                        // Controller code 8 is counted as a remote (SP) controller. It is drawn as
                        // the SP box, not as a controller symbol.
                        int iRemoteControllersCount = (tmpIndoor.mainController == 8 ? 1 : 0)
                               + (tmpIndoor.subController == 8 ? 1 : 0);

                        // IA marks a filled T10 cell for FSM interface adaptors.
                        if (tmpIndoor.InterfaceAdaptorForFSM)
                        {
                            // Filled quadrilateral covering the T10 cell.
                            autoCAD.addSOLIDToDXF(x_T10_VS, y_T10_VS, x_U_R, y_T10_VS, x_T10_VS, y_U_R, x_U_R, y_U_R, "CONTROL_WIRING");
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing- 0.3f * autoCADGridSpacing, height_WiringSignalLine - (autoCAD.TextHeight + lowerIntervalNearIndoor_Wiring_T10) * 1.7f, autoCAD.TextHeight, "BLACK", "STANDARD", "IA", "C");
                        }

                        if (!system.fsMulti)
                        {
                            // The cell is filled when T10 is set or a code 8 controller is
                            // present; otherwise only its outline is drawn.
                            if (tmpIndoor.T10 || iRemoteControllersCount > 0)
                            {
                                autoCAD.addSOLIDToDXF(x_T10_VS, y_T10_VS, x_U_R, y_T10_VS, x_T10_VS, y_U_R, x_U_R, y_U_R, "CONTROL_WIRING");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, height_WiringSignalLine - (autoCAD.TextHeight + lowerIntervalNearIndoor_Wiring_T10) * 1.7f, autoCAD.TextHeight, "BLACK", "STANDARD", "T10", "C");
                            }
                            else
                            {
                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, height_WiringSignalLine, 0, "CONTROL_WIRING");
                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, height_WiringSignalLine - heightHline, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");

                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");
                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");

                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, height_WiringSignalLine - (autoCAD.TextHeight + lowerIntervalNearIndoor_Wiring_T10) * 1.7f, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "T10", "C");
                            }
                        }
                        // U1/U2 strip, 14 wide and centred on the unit, with a divider at the
                        // centre.
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.1f * autoCADGridSpacing, height_WiringSignalLine, 0, "CONTROL_WIRING");

                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, height_WiringSignalLine - heightHline, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.1f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");

                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.1f * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.1f * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, height_WiringSignalLine, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, height_WiringSignalLine - heightHline, 0, "CONTROL_WIRING");

                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.05f * autoCADGridSpacing, height_WiringSignalLine - heightHline + lowerIntervalNearIndoor_Wiring_U_R * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "U1", "C");
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.05f * autoCADGridSpacing, height_WiringSignalLine - heightHline + lowerIntervalNearIndoor_Wiring_U_R * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "U2", "C");

                        // Lower strip for R1/R2, or A/B on FS multi systems: from 147 to 161 in
                        // the example, with a divider at 154.
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.4f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                        string ab1 = system.fsMulti ? "A" : "R1";
                        string ab2 = system.fsMulti ? "B" : "R2";
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.35f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline + lowerIntervalNearIndoor_Wiring_U_R * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", ab1, "C");
                        autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.25f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline + lowerIntervalNearIndoor_Wiring_U_R * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", ab2, "C");

                        int rc1 = tmpIndoor.mainController;
                        string remController1ModelNameConsideringUseOldWirelessControllers = tmpIndoor.GetRCModelNameConsideringUseOldWirelessControllers(true);//50Hz

                        int rc2 = tmpIndoor.subController;
                        string remController2ModelNameConsideringUseOldWirelessControllers = tmpIndoor.GetRCModelNameConsideringUseOldWirelessControllers(false);


                        // Code 8 controllers are removed from the symbol slots. A single remaining
                        // one is moved into the first slot.
                        if (iRemoteControllersCount == 2)
                        {
                            rc1 = 0;
                            rc2 = 0;
                        }
                        else if (iRemoteControllersCount == 1)
                        {
                            // Example: main 8 with sub 2 leaves rc1 = 2 and rc2 = 0; main 1 with
                            // sub 8 leaves rc1 = 1 and rc2 = 0.
                            if (rc2 == 8)
                                rc2 = 0;
                            else
                            {
                                rc1 = rc2;
                                rc2 = 0;
                            }
                        }

                        // An rc1 of 0 means no symbol is drawn, and rc2 is only drawn when rc1 is
                        // non-zero.
                        if (rc1 > 0)
                        {
                            // Wireless kinds (3, 10, 11) need no wire down to the symbol.
                            switch (rc1)
                            {
                                case 3://PRCW
                                case 10://RCAI
                                case 11://RCAI H
                                    break;
                                default:
                                    {
                                        // Wire 12.25 units long, in the example from -125.44 down
                                        // to -137.69 at x 154, ending where the symbol hangs.
                                        autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.175f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline, 0, "REMOTE_CONTROL");
                                        break;
                                    }
                            }
                            if (rc1 == 1)
                            {
                                // Code 1 draws the STANDARD block at the wire's end.
                                autoCAD.addToDXF(TAutoCAD.STANDARD, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.17500001f * autoCADGridSpacing, 0.0075f, "CONTROLLER", "C", "T");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.15f * autoCADGridSpacing - lowerIntervalNearStandart7Dey * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController1ModelNameConsideringUseOldWirelessControllers, "C");
                            }
                            else if (rc1 == 2)
                            {
                                // Code 2 draws the SIMPLIFIED block at 1.8 times the scale.
                                autoCAD.addToDXF(TAutoCAD.SIMPLIFIED, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.17500001f * autoCADGridSpacing, 0.0075f * scale2, "CONTROLLER", "C", "T");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.15f * autoCADGridSpacing - 0.12f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController1ModelNameConsideringUseOldWirelessControllers, "C");
                            }
                            if (rc1 == 3)
                            {
                                // Wireless blocks hang higher, 3.15 below heigh_T1T2T3 -
                                // heightHline, since they have no wire.
                                autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.045f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - 0.2f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController1ModelNameConsideringUseOldWirelessControllers, "C");
                            }
                            else if (rc1 == 10)
                            {
                                autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.045f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - 0.2f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController1ModelNameConsideringUseOldWirelessControllers, "C");
                            }
                            else if (rc1 == 11)
                            {
                                autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.045f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - 0.2f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController1ModelNameConsideringUseOldWirelessControllers, "C");
                            }

                            if (rc2 > 0)
                            {
                                switch (rc2)
                                {
                                    case 3://PRCW
                                    case 10://RCAI
                                    case 11://RCAI H
                                        break;
                                    default:
                                        {
                                            // A wireless first controller has no wire, so the
                                            // second one's feed starts 1.05 units further right.
                                            float addCoordsX = 0;
                                            switch (rc1)
                                            {
                                                case 3://PRCW
                                                case 10://RCAI
                                                case 11://RCAI H
                                                    {
                                                        addCoordsX = 0.015f * autoCADGridSpacing;
                                                        break;
                                                    }
                                            }

                                            // Second controller, 10.5 left of centre: a stub down
                                            // from the branch, and a branch line from the first
                                            // wire at 8.75 below the strip bottom.
                                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.17500001f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.125f * autoCADGridSpacing, 0, "REMOTE_CONTROL");
                                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.3f * autoCADGridSpacing + addCoordsX, heigh_T1T2T3 - heightHline - 0.125f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.125f * autoCADGridSpacing, 0, "REMOTE_CONTROL");
                                            break;
                                        }
                                }

                                if (rc2 == 1)
                                {
                                    autoCAD.addToDXF(TAutoCAD.STANDARD, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.17500001f * autoCADGridSpacing, 0.0075f, "CONTROLLER", "C", "T");
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.15f * autoCADGridSpacing - 0.1f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController2ModelNameConsideringUseOldWirelessControllers, "C");
                                }
                                else if (rc2 == 2)
                                {
                                    autoCAD.addToDXF(TAutoCAD.SIMPLIFIED, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.17500001f * autoCADGridSpacing, 0.0075f * scale2, "CONTROLLER", "C", "T");
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.15f * autoCADGridSpacing - 0.12f * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController2ModelNameConsideringUseOldWirelessControllers, "C");
                                }
                                if (rc2 == 3)
                                {
                                    autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.11f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - lowerIntervalNearWireless * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController2ModelNameConsideringUseOldWirelessControllers, "C");
                                }
                                else if (rc2 == 10)
                                {
                                    autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.11f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - lowerIntervalNearWireless * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController2ModelNameConsideringUseOldWirelessControllers, "C");
                                }
                                else if (rc2 == 11)
                                {
                                    autoCAD.addToDXF(TAutoCAD.WIRELESS, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.11f * autoCADGridSpacing, 0.0075f * wirelessScaleFactor, "CONTROLLER", "C", "T");
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.02f * autoCADGridSpacing - lowerIntervalNearWireless * autoCADGridSpacing, autoCAD.TextHeight / 2, "CONTROLLER", "STANDARD", remController2ModelNameConsideringUseOldWirelessControllers, "C");

                                }



                            }//End Remote Controls Adresses

                        }
                        if (tmpIndoor.group != null)
                        {
                            if (system.WiringGroups.Contains(tmpIndoor.group))
                            {
                                // MASTER is written only when the group belongs to this system.
                                if (tmpIndoor == tmpIndoor.group.masterIndoor)
                                {
                                    string addStr = "MASTER";
                                    autoCAD.addTextToDXF((tmpIndoor.XPos + 0.65f) * autoCADGridSpacing, height_WiringSignalLine - (heightHline / 2) + autoCAD.TextHeight / 4, autoCAD.TextHeight, "CONTROLLER", "STANDARD", addStr, "L");
                                }
                            }
                            // The group number is printed for every grouped indoor.
                            string addStr1 = "Group : " + tmpIndoor.group.groupID.ToString();
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.65f) * autoCADGridSpacing, height_WiringSignalLine - (heightHline / 2) - autoCAD.TextHeight - autoCAD.TextHeight / 4, autoCAD.TextHeight, "CONTROLLER", "STANDARD", addStr1, "L");
                        }
                        if (tmpIndoor.RemoteSensor)
                        {
                            // Remote sensor box 4.9 wide, from 0.17 to 0.1 grid left of centre,
                            // with its top 2.8 below heigh_T1T2T3.
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f - 0.17f) * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing + 0.06f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing + 0.06f * autoCADGridSpacing, 0, "CONTROLLER");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f - 0.17f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.1f * autoCADGridSpacing + 0.06f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing - heightHline + 0.06f * autoCADGridSpacing, 0, "CONTROLLER");

                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f - 0.17f) * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing + 0.06f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.17f * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing - heightHline + 0.06f * autoCADGridSpacing, 0, "CONTROLLER");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f - 0.1f) * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing + 0.06f * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.1f * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing - heightHline + 0.06f * autoCADGridSpacing, 0, "CONTROLLER");

                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.135f * autoCADGridSpacing, heigh_T1T2T3 - 0.1f * autoCADGridSpacing - autoCAD.TextHeight * 1.7f + lowerIntervalNearIndoor_Wiring_RS * autoCADGridSpacing, autoCAD.TextHeight, "CONTROLLER", "STANDARD", tmpIndoor.RemoteSensorModelAbbreviation, "C");

                            // Wire from the R strip's right edge at mid-height over to the sensor.
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.2f * autoCADGridSpacing, heigh_T1T2T3 - heightHline / 2, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.135f * autoCADGridSpacing, heigh_T1T2T3 - heightHline / 2, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.135f * autoCADGridSpacing, heigh_T1T2T3 - heightHline / 2, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.135f * autoCADGridSpacing, heigh_T1T2T3 - 0.04f * autoCADGridSpacing, 0, "CONTROL_WIRING");

                        }

                        if (tmpIndoor.scheduleTimer)
                        {
                            // Timer wiring from the left of the cell down toward the indoor's top.
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.19f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.289f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.19f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.19f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.306f) * autoCADGridSpacing, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.411f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.47f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.47f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.21f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.3f) * autoCADGridSpacing, 0, "CONTROL_WIRING");

                            // Symbol at (164.5, -80.5) in the example, with a 12V label and the
                            // model for controller code 3.
                            autoCAD.addToDXF(TAutoCAD.SCH_TIMER, (tmpIndoor.XPos + 0.35f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.15f) * autoCADGridSpacing, 0.017f, "CONTROLLER", "C", "T");
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.15f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.22f) * autoCADGridSpacing,  autoCAD.TextHeight, "CONTROLLER", "STANDARD", "12V","C");
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.35f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.14f) * autoCADGridSpacing, autoCAD.TextHeight, "CONTROLLER", "STANDARD", TALVATOApplication.TALVATOData.getSystemControllerModel(3),"C");
                        }
                        if (iRemoteControllersCount > 0)
                        {
                            // SP box at the cell's left edge, 0.08 grid wide, with wires down to
                            // the lower row and up toward the indoor top.
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.55f) * autoCADGridSpacing + lowerIntervalNearIndoor_Wiring_SP_x2, autoCAD.TextHeight, "CONTROLLER", "STANDARD", "SP", "C");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.01f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.57f) * autoCADGridSpacing,
                                (tmpIndoor.XPos + 0.09f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.57f) * autoCADGridSpacing, 0, "CONTROLLER");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.01f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.51f) * autoCADGridSpacing,
                                (tmpIndoor.XPos + 0.09f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.51f) * autoCADGridSpacing, 0, "CONTROLLER");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.01f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.57f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.01f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.51f) * autoCADGridSpacing, 0, "CONTROLLER");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.09f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.57f) * autoCADGridSpacing, (tmpIndoor.XPos + 0.09f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.51f) * autoCADGridSpacing, 0, "CONTROLLER");

                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.77f) * autoCADGridSpacing + dataDownFromIndoor,
                                (tmpIndoor.XPos + 0.1f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.77f) * autoCADGridSpacing + dataDownFromIndoor,
                                0, "CONTROL_WIRING");

                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.77f) * autoCADGridSpacing + dataDownFromIndoor,
                                (tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.57f) * autoCADGridSpacing,
                                0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.33f) * autoCADGridSpacing,
                                (tmpIndoor.XPos + 0.1f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.33f) * autoCADGridSpacing,
                                0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.51f) * autoCADGridSpacing,
                                (tmpIndoor.XPos + 0.05f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.33f) * autoCADGridSpacing,
                                0, "CONTROL_WIRING");

                            if (iRemoteControllersCount == 2)
                            {
                                autoCAD.addTextToDXF((tmpIndoor.XPos + 0.13f) * autoCADGridSpacing, -1 * (tmpIndoor.YPos + 0.55f) * autoCADGridSpacing + lowerIntervalNearIndoor_Wiring_SP_x2, autoCAD.TextHeight, "CONTROLLER", "STANDARD", "x2", "C");
                            }

                        }
                        //V.S.
                        if (!system.fsMulti)
                        {
                            // V.S. strip 10.5 wide, centred on the unit in the lower row.
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing - 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing + 0.075f * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline, 0, "CONTROL_WIRING");
                            autoCAD.addTextToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, dataDownFromIndoor + heigh_T1T2T3 - heightHline + lowerIntervalNearIndoor_Wiring_VS * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "V.S.", "C");
                        }
                        bool mainController_SVK = false;
                        TSolenoid svk_sol = null;
                        // A three-pipe unit shows an SVK symbol only when a solenoid lies
                        // upstream. In a group, only the master indoor shows it.
                        if (system.threePipe)
                        {
                            // Ungrouped indoors search upstream from their own parent.
                            if (tmpIndoor.group == null)
                            {
                                if (tmpIndoor.parentObject != null)
                                {
                                    svk_sol = findSolnoidUpstreamRecursive(tmpIndoor.parentObject, system);
                                    if (svk_sol != null)
                                        mainController_SVK = true;
                                }
                            }
                            else
                            {
                                if (tmpIndoor.group.masterIndoor == tmpIndoor && tmpIndoor.parentObject != null)
                                {
                                    svk_sol = findSolnoidUpstreamRecursive(tmpIndoor.parentObject, system);
                                    if (svk_sol != null)
                                        mainController_SVK = true;
                                }
                            }
                        }
                        if (mainController_SVK)
                        {
                            // Arc radius 1.19 units.
                            float svk_diameter = 0.017f * autoCADGridSpacing;
                            
                            // Composite solenoids use the double block and a shorter lead.
                            if (svk_sol.DataObject.IsComposite)
                            {
                                autoCAD.addToDXF(TAutoCAD.DOUBLE_SVK, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.18f * autoCADGridSpacing, 0.02f, "SVK", "C", "C");

                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.04f * autoCADGridSpacing - svk_diameter - svk_diameter, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.11f * autoCADGridSpacing, 0, "CONTROL_WIRING");
                            }
                            else
                            {
                                autoCAD.addToDXF(TAutoCAD.SVK, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.18f * autoCADGridSpacing, 0.02f, "SVK", "C", "C");
                                autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.04f * autoCADGridSpacing - svk_diameter - svk_diameter, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.13f * autoCADGridSpacing, 0, "CONTROL_WIRING");
                            }
                            // Left half-circle between the two leads.
                            autoCAD.addArcToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.04f * autoCADGridSpacing - svk_diameter, svk_diameter, 90, 270, "CONTROL_WIRING");

                            // Lead from the lower strip down 2.8 units to the arc.
                            autoCAD.addPolyLineToDXF((tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline, (tmpIndoor.XPos + 0.5f) * autoCADGridSpacing, heigh_T1T2T3 - heightHline - 0.04f * autoCADGridSpacing, 0, "CONTROL_WIRING");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks up through branches until the pipe's parent is a solenoid. Returns null when the
        /// walk reaches something that is neither a branch nor a solenoid.
        /// </summary>
        private static TSolenoid findSolnoidUpstreamRecursive(TPipe currPipe, TSystem system)
        {
            if (currPipe != null)
            {
                // A solenoid as direct parent ends the walk.
                if (currPipe.parentObject is TSolenoid)
                    return (TSolenoid)currPipe.parentObject;
                else
                {
                    // Otherwise the parent must be one of the system's branches, and the walk
                    // continues from that branch's parent pipe.
                    for (int i = 0; i < system.Branches.Count; i++)
                    {
                        TBranchImageLocation tmpPipe = (TBranchImageLocation)system.Branches[i];
                        if (currPipe.parentObject == tmpPipe)
                        {
                            TImageObject tmpObj = findSolnoidUpstreamRecursive((TPipe)tmpPipe.parentObject, system);
                            if (tmpObj is TSolenoid)
                                return (TSolenoid)tmpObj;
                        }
                    }
                }
            }
            // Null when the pipe is null or when no branch matched.
            return null;
        }

        /// <summary>
        /// Outdoor units: oil balance pipes, power blocks, the unit symbol and labels. Its position
        /// depends on the mode.
        /// </summary>
        static void exportOutdoorUnitsAutoCAD(TAutoCAD autoCAD, TSystem system, bool piping, bool wiring, bool power)
        {
            PointF outdoorPosition = PointF.Empty;//otherwise "use of unassigned variable" compilation error

            // Oil balance points grouped by row y, so each row can be joined before the rows are
            // linked.
            Dictionary<float, List<PointF>> minXminYOilBalances = new Dictionary<float, List<PointF>>();
                
            bool coolingOnlyOutdoor = false;
            if (system.OutdoorUnits.Count > 0)
            {
                TOutdoor tmpoutdoor = (TOutdoor)system.OutdoorUnits[0];
                if (TALVATOApplication.TALVATOData.isOutdoorCoolingOnly(tmpoutdoor.Model))
                    coolingOnlyOutdoor = true;
            }
            
            // Each outdoor handles piping, power, symbol, wiring and labels, in that order.
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                if (system.OutdoorUnits[i] is TOutdoor)
                {
                    TOutdoor tmpoutdoor = (TOutdoor)system.OutdoorUnits[i];

                    if (piping)
                    {
                        if (system.OilPipeLength != null)
                        {
                            // Only the first unit and units with a parent get an oil balance stub.
                            if (i == 0 || ((TOutdoor)system.OutdoorUnits[i]).parentObject != null)
                            {
                                // Stub point: the truncated grid x plus 0.5, then 2 units right,
                                // and 0.825 grid below the row top. At XPos 2.4, YPos 0 this is
                                // (177, -57.75).
                                float outdoorUnitCoordX = (Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing + 2;
                                float outdoorUnitCoordY = -1 * (Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos)) + 0.825f) * autoCADGridSpacing;

                                // Centre used as the segment's other end, (177, -35) in the
                                // example.
                                float outdoorUnitCenterCoordX = (Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing + 2;
                                float outdoorUnitCenterCoordY = -1 * (Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos)) + 0.5f) * autoCADGridSpacing;

                                double intersectPointX = 0;
                                double intersectPointY = 0;

                                // Tests the vertical segment from the stub point up to the centre
                                // against the outdoor block, placed centre-centre at the truncated
                                // grid position.
                                if (testIntersect(autoCAD.getOutdoorDXF(tmpoutdoor.Model, TALVATOApplication.TALVATOData),
                                    ((Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing),
                                    -1 * Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos) + 0.5) * autoCADGridSpacing,
                                    autoCAD,
                                    ((autoCAD.outdoor_scaleCorrection)),
                                    outdoorUnitCoordX,
                                    outdoorUnitCoordY,
                                    outdoorUnitCenterCoordX,
                                    outdoorUnitCenterCoordY,
                                    out intersectPointX,
                                    out intersectPointY,
                                    "C", "C", "D"))
                                {//add line from outdoor to intersection point
                                    // The stub is drawn from the point to where the segment meets
                                    // the block.
                                    autoCAD.addPolyLineToDXF(outdoorUnitCoordX, outdoorUnitCoordY, (float)intersectPointX, (float)intersectPointY, 0, "OIL_BALANCE");//horisont divider
                                }

                                // Points are grouped by their exact stub y, so units on the same
                                // grid row share a list.
                                if (!minXminYOilBalances.ContainsKey(outdoorUnitCoordY))
                                    minXminYOilBalances.Add(outdoorUnitCoordY, new List<PointF>());

                                minXminYOilBalances[outdoorUnitCoordY].Add(new PointF(outdoorUnitCoordX, outdoorUnitCoordY));
                            }
                        }
                    }

                    // With power only, the symbol position is set in the power branch. With no
                    // mode set, the last position is used again, or the empty point for the first
                    // unit.
                    if (wiring)
                        outdoorPosition = new PointF(-0.7f * autoCADGridSpacing + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing, -1 * (tmpoutdoor.YPos - 0.05f) * autoCADGridSpacing);

                    else
                        if (piping)
                            outdoorPosition = new PointF((Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing, -1 * Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos) + 0.5) * autoCADGridSpacing);

                    if (power)
                    {
                        // The phase count decides which block layout is drawn.
                        if (TALVATOApplication.TALVATOData.isOutdoor3Phase(system, tmpoutdoor.Model))
                        {
                            //power
                            float fuseWidth = 0.2f * autoCADGridSpacing * 2;
                            // Three-phase box worked at XPos 2, YPos 1: 28 wide and centred on x
                            // 140, top at -126. Terminals L1 to N sit at 129.5, 136.5, 143.5 and
                            // 150.5.
                            float fuseY1 = -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - distanceToOutdoorFromIsolator * autoCADGridSpacing;
                            float fuseHeight = autoCAD.TextHeight * 2;
                            float fuseWidthStep = 0.25f * autoCADGridSpacing * 2;

                            float textY = -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - 0.375f * autoCADGridSpacing;

                            float toResistanceBehindFuseY = 0.2f * autoCADGridSpacing;

                            float fuseX1 = tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2 + fuseWidth / 8;
                            // Symbol anchor for power mode: (136.5, -109) in that example.
                            outdoorPosition = new PointF(fuseX1 + 7, fuseY1 + 17 + 0);
                            float fuseX2 = tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 4 + fuseWidth / 8;
                            float fuseX3 = tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 4 - fuseWidth / 8;
                            float fuseX4 = tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2 - fuseWidth / 8;

                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1, 0, "POWER");
                            // Dividers at 133 and 147; the centre line at 140 follows.
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2 + fuseWidth / 4, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2 + fuseWidth / 4, fuseY1, 0, "POWER");

                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2 - fuseWidth / 4, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2 - fuseWidth / 4, fuseY1, 0, "POWER");

                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing, fuseY1, 0, "POWER");

                            autoCAD.addTextToDXF(fuseX1, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "L1", "C");
                            autoCAD.addTextToDXF(fuseX2, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "L2", "C");
                            autoCAD.addTextToDXF(fuseX3, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "L3", "C");
                            autoCAD.addTextToDXF(fuseX4, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "N", "C");

                            float resistanceX = tmpoutdoor.XPos * autoCADGridSpacing;
                            // Isolator box 35 wide.
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX + fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");

                            // The N wire runs straight from the fuse box to the isolator and on
                            // below it.
                            autoCAD.addPolyLineToDXF(fuseX4, fuseY1 - fuseHeight, fuseX4, textY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(fuseX4, textY - toResistanceBehindFuseY, fuseX4, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");
                            //load

                            for (int iLoad = 1; iLoad <= 3; iLoad++)
                            {
                                // The three phase lines get the break marks but no fuse symbol.
                                float cableBreakCoordsX = fuseX1;

                                if (iLoad == 2)
                                    cableBreakCoordsX = fuseX2;
                                else if (iLoad == 3)
                                    cableBreakCoordsX = fuseX3;

                                autoCAD.addPolyLineToDXF(cableBreakCoordsX, fuseY1 - fuseHeight, cableBreakCoordsX, textY, 0, "POWER");
                                autoCAD.addPolyLineToDXF(cableBreakCoordsX, textY - toResistanceBehindFuseY, cableBreakCoordsX, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");

                                // The break starts 8.4 below textY.
                                float fuseTopY = textY - 0.12f * autoCADGridSpacing;

                                autoCAD.addPolyLineToDXF(cableBreakCoordsX, textY, cableBreakCoordsX, fuseTopY, 0, "POWER");

                                float cableBreak_circle_height = 2.1334f;
                                float cableBreakOutsideRadius = 0.005f * autoCADGridSpacing;

                                //top zero dim
                                autoCAD.addArcToDXF(cableBreakCoordsX, fuseTopY - cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                                //bottom zero dim
                                autoCAD.addArcToDXF(cableBreakCoordsX, fuseTopY - cableBreak_circle_height + cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                                //cable break leading line
                                autoCAD.addPolyLineToDXF(cableBreakCoordsX - 0.003f * autoCADGridSpacing, fuseTopY - cableBreak_circle_height + 0.009f * autoCADGridSpacing, cableBreakCoordsX - 0.015f * autoCADGridSpacing, fuseTopY - cableBreak_circle_height + 0.03f * autoCADGridSpacing, 0, "POWER");
                                //cable break lower line
                                autoCAD.addPolyLineToDXF(cableBreakCoordsX, fuseTopY - cableBreak_circle_height, cableBreakCoordsX, textY - toResistanceBehindFuseY, 0, "POWER");
                            }

                            autoCAD.addPolyLineToDXF(fuseX4, textY, fuseX4, textY - toResistanceBehindFuseY, 0, "POWER");

                            // Caption for the three-phase isolator beside the box.
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidthStep / 2 + 0.025f * autoCADGridSpacing, textY - autoCAD.TextHeight, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(586), "L");
                            // Supply label built from the configured three-phase voltage.
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing, textY - toResistanceBehindFuseY - autoCAD.TextHeight - autoCAD.TextHeight - 0.1f * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", TIndicationSettings.threePhase.ToString() + "v 3N ~50Hz", "C");

                            // Ratings default to the 415 V figures. Only 380 and 400 get their own
                            // values.
                            float runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 415);
                            float inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 415);
                            if (TIndicationSettings.threePhase == 380)
                            {
                                runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 380);
                                inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 380);
                            }
                            else if (TIndicationSettings.threePhase == 400)
                            {
                                runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 400);
                                inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 400);
                            }

                            float tmpHeight = autoCAD.TextHeight;
                            autoCAD.TextHeight = sizeHeightPowerFromOutdoor;

                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + distanceToLabelPowerFromOutdoor_Right * autoCADGridSpacing, -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(583) + " : " + runningCurrent.ToString() + "A", "L");
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + distanceToLabelPowerFromOutdoor_Right * autoCADGridSpacing, -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - autoCAD.TextHeight * 1.5f, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(584) + " : " + inputPower.ToString() + "kW", "L");
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + distanceToLabelPowerFromOutdoor_Right * autoCADGridSpacing, -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - autoCAD.TextHeight * 3, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(592) + " : " + TALVATOApplication.TALVATOData.getOutdoorFuse(tmpoutdoor.Model), "L");

                            autoCAD.TextHeight = tmpHeight;
                        }
                        else
                        {
                            float fuseWidth = 0.2f * autoCADGridSpacing;
                            // Single-phase box worked at XPos 2, YPos 1: 14 wide and centred on
                            // 140, top at -122.5. L is at 136.5 and N at 143.5.
                            float fuseY1 = -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - 0.25f * autoCADGridSpacing;
                            float fuseHeight = autoCAD.TextHeight * 2;
                            float fuseWidthStep = 0.25f * autoCADGridSpacing;
                            float textY = -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - 0.375f * autoCADGridSpacing;
                            float toResistanceBehindFuseY = 0.2f * autoCADGridSpacing;

                            float fuseX1 = tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2 + fuseWidth / 4;
                            // Symbol anchor: (143.5, -105.5) in that example.
                            outdoorPosition = new PointF(fuseX1 + 7, fuseY1 + 17);
                            float fuseX2 = tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2 - fuseWidth / 4;

                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing - fuseWidth / 2, fuseY1, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing + fuseWidth / 2, fuseY1, 0, "POWER");
                            autoCAD.addPolyLineToDXF(tmpoutdoor.XPos * autoCADGridSpacing, fuseY1 - fuseHeight, tmpoutdoor.XPos * autoCADGridSpacing, fuseY1, 0, "POWER");

                            autoCAD.addTextToDXF(fuseX1, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "L", "C");
                            autoCAD.addTextToDXF(fuseX2, fuseY1 - fuseHeight + autoCAD.TextHeight * 0.5f, autoCAD.TextHeight, "POWER", "STANDARD", "N", "C");

                            float resistanceX = tmpoutdoor.XPos * autoCADGridSpacing;
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX - fuseWidthStep / 2, textY, resistanceX - fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(resistanceX + fuseWidthStep / 2, textY, resistanceX + fuseWidthStep / 2, textY - toResistanceBehindFuseY, 0, "POWER");

                            autoCAD.addPolyLineToDXF(fuseX1, fuseY1 - fuseHeight, fuseX1, textY, 0, "POWER");
                            autoCAD.addPolyLineToDXF(fuseX2, fuseY1 - fuseHeight, fuseX2, textY, 0, "POWER");

                            //cable break
                            autoCAD.addPolyLineToDXF(fuseX1, textY - toResistanceBehindFuseY, fuseX1, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");
                            autoCAD.addPolyLineToDXF(fuseX2, textY - toResistanceBehindFuseY, fuseX2, textY - toResistanceBehindFuseY - 0.1f * autoCADGridSpacing, 0, "POWER");

                            float fuseTopY = textY - 0.03f * autoCADGridSpacing;
                            float fuseBlockHeight = 3.1992f;
                            float fuseBottomY = textY - 0.12f * autoCADGridSpacing;

                            autoCAD.addPolyLineToDXF(fuseX1, textY, fuseX1, fuseTopY, 0, "POWER");
                            autoCAD.addToDXF(TAutoCAD.FUSE, fuseX1, fuseTopY, 0.03f, "POWER", "C", "T");
                            autoCAD.addPolyLineToDXF(fuseX1, fuseTopY - fuseBlockHeight, fuseX1, fuseBottomY, 0, "POWER");

                            float cableBreak_circle_height = 2.1334f;
                            float cableBreakOutsideRadius = 0.005f * autoCADGridSpacing;

                            //top zero dim
                            autoCAD.addArcToDXF(fuseX1, fuseBottomY - cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                            //bottom zero dim
                            autoCAD.addArcToDXF(fuseX1, fuseBottomY - cableBreak_circle_height + cableBreakOutsideRadius, cableBreakOutsideRadius, 0, 359.99f, "POWER");
                            //cable break leading line
                            autoCAD.addPolyLineToDXF(fuseX1 - 0.003f * autoCADGridSpacing, fuseBottomY - cableBreak_circle_height + 0.009f * autoCADGridSpacing, fuseX1 - 0.015f * autoCADGridSpacing, fuseBottomY - cableBreak_circle_height + 0.03f * autoCADGridSpacing, 0, "POWER");
                            //cable break lower line
                            autoCAD.addPolyLineToDXF(fuseX1, fuseBottomY - cableBreak_circle_height, fuseX1, textY - toResistanceBehindFuseY, 0, "POWER");

                            autoCAD.addPolyLineToDXF(fuseX2, textY, fuseX2, textY - toResistanceBehindFuseY, 0, "POWER");

                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidthStep / 2 + 0.025f * autoCADGridSpacing, textY - autoCAD.TextHeight, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(585), "L");
                            // Fuse rating from the unit data, under the isolator caption.
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + fuseWidthStep / 2 + 0.025f * autoCADGridSpacing, textY - autoCAD.TextHeight - autoCAD.TextHeight * 1.5f, autoCAD.TextHeight, "POWER", "STANDARD", TALVATOApplication.TALVATOData.getOutdoorFuse(tmpoutdoor.Model), "L");
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing, textY - toResistanceBehindFuseY - autoCAD.TextHeight - autoCAD.TextHeight - 0.1f * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", TIndicationSettings.singlePhase.ToString() + "v ~50Hz", "C");

                            // Ratings default to the 240 V figures. Only 220 and 230 get their own
                            // values.
                            float runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 240);
                            float inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 240);
                            if (TIndicationSettings.singlePhase == 220)
                            {
                                runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 220);
                                inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 220);
                            }
                            else if (TIndicationSettings.singlePhase == 230)
                            {
                                runningCurrent = TALVATOApplication.TALVATOData.getOutdoorRunningCurrent(tmpoutdoor.Model, 230);
                                inputPower = TALVATOApplication.TALVATOData.getOutdoorInputPower(tmpoutdoor.Model, 230);
                            }

                            // Rating lines start 12.25 right of x 140 and keep the current text
                            // height.
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + 0.175f * autoCADGridSpacing, -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(583) + " : " + runningCurrent.ToString() + "A", "L");
                            autoCAD.addTextToDXF(tmpoutdoor.XPos * autoCADGridSpacing + 0.175f * autoCADGridSpacing, -1 * (tmpoutdoor.YPos + 0.5f) * autoCADGridSpacing - autoCAD.TextHeight * 1.5f, autoCAD.TextHeight, "POWER", "STANDARD", translator.getString(584) + " : " + inputPower.ToString() + "kW", "L");
                        }
                    }

                    // Drawn centred on outdoorPosition, whichever mode set it.
                    autoCAD.addToDXF(autoCAD.getOutdoorDXF(tmpoutdoor.Model, TALVATOApplication.TALVATOData), outdoorPosition.X, outdoorPosition.Y, autoCAD.outdoor_scaleCorrection, "OUTDOOR", "C", "C");

                    if (wiring)
                    {
                        // Terminal strip worked at XPos 2, YPos 1: centred on 125.65, 26.6 wide,
                        // top at -87.5 and 3.5 tall.
                        float wiringLineY = -1 * (tmpoutdoor.YPos + 0.1f) * autoCADGridSpacing - 0.15f * autoCADGridSpacing;
                        float heightHline = 0.05f * autoCADGridSpacing;
                        float wiringShiftX = -0.705f * autoCADGridSpacing;

                        autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.19f * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.19f * autoCADGridSpacing, wiringLineY, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.19f * autoCADGridSpacing, wiringLineY - heightHline, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.19f * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.19f * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.19f * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");
                        autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.19f * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.19f * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");

                        // Four cells numbered 1 to 4, or two cells labelled U1/U2 on FS multi
                        // systems.
                        if (!system.fsMulti)
                        {
                            autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.095f * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.095f * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");
                            autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.095f * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.095f * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");

                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.1425f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "1", "C");
                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.04625f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "2", "C");
                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.04625f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "3", "C");
                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.1425f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "4", "C");
                        }
                        else
                        {
                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing - 0.095f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "U1", "C");
                            autoCAD.addTextToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing + 0.095f * autoCADGridSpacing, wiringLineY - heightHline + lowerIntervalNearOutdoor_Wiring * autoCADGridSpacing, autoCAD.TextHeight, "CONTROL_WIRING", "STANDARD", "U2", "C");
                        }

                        // Centre divider, shared by both layouts.
                        autoCAD.addPolyLineToDXF(wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing, wiringLineY, wiringShiftX + (tmpoutdoor.XPos + 0.5f) * autoCADGridSpacing, wiringLineY - heightHline, 0, "CONTROL_WIRING");
                    }

                    string systemTypeName = system.SystemTypeName;
                    float outdoorHP = TALVATOApplication.TALVATOData.getOutdoorHP(tmpoutdoor.Model);

                    float labelY;
                    // The listed small types get a label 8 below their row's 0.1 line, other rows
                    // use that line itself, and the top row uses the negative first-line offset.
                    // At YPos 1 this gives -85 and -77.
                    if (((systemTypeName == "Split" || systemTypeName == "BigPACi") && outdoorHP < 6)
                        || systemTypeName == "Mini" || systemTypeName == "Mini_H")
                    {
                        labelY = -1 * Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos) + 0.1f) * autoCADGridSpacing - 8;
                    }
                    else if (Math.Truncate(tmpoutdoor.YPos) > 0)
                    {
                        labelY = -Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos) + 0.1f) * autoCADGridSpacing;
                    }
                    else
                    {
                        labelY = distanceToFirstLineFromOutdoor_Up * Convert.ToSingle(Math.Truncate(tmpoutdoor.YPos) + 0.1f) * autoCADGridSpacing + 3;
                    }

                    // With wiring or power, the model label sits 15 above the symbol and labelY is
                    // not used for it.
                    if (wiring | power)
                        autoCAD.addTextToDXF(outdoorPosition.X, outdoorPosition.Y + 15, autoCAD.TextHeight, "TEXT", "STANDARD", tmpoutdoor.Model, "C");
                    else
                        autoCAD.addTextToDXF(outdoorPosition.X, labelY, autoCAD.TextHeight, "TEXT", "STANDARD", tmpoutdoor.Model, "C");

                    labelY -= autoCAD.TextHeight * intervalBetweenLinesInOutdoor;

                    if (piping)
                    {
                        // Sum of all outdoors' HP, the denominator of the shares below.
                        float systemHP = system.OutdoorUnits.Cast<TOutdoor>().Sum(ou => ou.OutdoorDataObject.HP);
                        // The indoor cooling total is shared in proportion to HP. Example: 40 kW
                        // in total with units of 8 and 12 HP gives 16 kW and 24 kW. A system HP of
                        // zero gives a non-finite result.
                        float outdoorCooling = system.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedCooling) * tmpoutdoor.OutdoorDataObject.HP / systemHP;
                        string coolingString = outdoorCooling.ToString("#0.00") + "kW";
                        autoCAD.addTextToDXF((Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing, labelY, autoCAD.TextHeight, "COOLING", "STANDARD", coolingString, "C");
                        labelY -= autoCAD.TextHeight * intervalBetweenLinesInOutdoor;

                        if (!coolingOnlyOutdoor)
                        {
                            // Heating share by the same HP proportion.
                            float outdoorHeating = system.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedHeating) * tmpoutdoor.OutdoorDataObject.HP / systemHP;
                            string heatingString = outdoorHeating.ToString("#0.00") + "kW";
                            autoCAD.addTextToDXF((Convert.ToSingle(Math.Truncate(tmpoutdoor.XPos)) + 0.5f) * autoCADGridSpacing, labelY, autoCAD.TextHeight, "HEATING", "STANDARD", heatingString, "C");
                            labelY -= autoCAD.TextHeight * intervalBetweenLinesInOutdoor;
                        }
                    }
                }
            }

            if (piping)
            {
                // Oil balance lines are drawn only when two or more points were collected.
                if (minXminYOilBalances.Values.Sum(value => value.Count) > 1)
                {
                    List<PointF> oilBalanceEnds = new List<PointF>();
                    foreach (KeyValuePair<float, List<PointF>> oilBalanceRow in minXminYOilBalances)
                    {
                        // Row ends: the leftmost and rightmost stub x in the row.
                        float min = oilBalanceRow.Value.Min(point => point.X);
                        float max = oilBalanceRow.Value.Max(point => point.X);
                        float rowY = oilBalanceRow.Value.First().Y;

                        // The pipe size is printed beside every point except the rightmost in its
                        // row.
                        foreach (PointF balancePoint in oilBalanceRow.Value.Where(point => !MathUtils.Equals(point.X, max)))
                        {
                            autoCAD.addTextToDXF(balancePoint.X + 8, balancePoint.Y + 0.3f, autoCAD.TextHeight, "OIL_BALANCE", "STANDARD", TPipe.ConvertPipeDiameter(6.35f, true), "L");
                        }

                        // One horizontal line across each row's stubs.
                        autoCAD.addPolyLineToDXF(min, rowY, max, rowY, 0, "OIL_BALANCE");
                        oilBalanceEnds.AddRange(new[] { new PointF(min, rowY), new PointF(max, rowY) });
                    }

                    // Ends from all rows, sorted by x alone.
                    oilBalanceEnds.Sort((point1, point2) => point1.X.CompareTo(point2.X));

                    // With the row ends sorted by x, each right end is joined to the next row's
                    // left end by an L-shaped link.
                    for (int k = 1; k < oilBalanceEnds.Count - 1; k += 2)
                    {
                        // Example with row A at y -57.75 spanning 177 to 317, and a lower row B
                        // spanning 387 to 527: the ends sort to 177, 317, 387, 527, and k = 1
                        // draws a vertical at 317 down to B's y, then across to 387.
                        PointF startPoint = new PointF(oilBalanceEnds[k].X, oilBalanceEnds[k].Y);
                        PointF endPoint = new PointF(oilBalanceEnds[k + 1].X, oilBalanceEnds[k + 1].Y);
                        autoCAD.addPolyLineToDXF(startPoint.X, startPoint.Y, startPoint.X, endPoint.Y, 0, "OIL_BALANCE");
                        autoCAD.addPolyLineToDXF(startPoint.X, endPoint.Y, endPoint.X, endPoint.Y, 0, "OIL_BALANCE");
                    }
                }
            }
        }

        /// <summary>
        /// Places the DXF block using its origin letters, then asks the shared test whether the
        /// segment from point 1 to point 2 crosses it.
        /// </summary>
        private static bool testIntersect(string[] dxfText, float dxfXPos, float dxfYPos, TAutoCAD autoCAD, float scaleCorrection,
            double testPoint1X, double testPoint1Y, double testPoint2X, double testPoint2Y,
            out double intersectPointX, out double intersectPointY,
            string Horigin, string Vorigin, string direction)
        {
            double minX = 0;
            double maxX = 0;
            double minY = 0;
            double maxY = 0;
            double testMinX = 0;
            double testMaxX = 0;
            double testMinY = 0;
            double testMaxY = 0;

            // First pass: only the block's bounds at this scale.
            autoCAD.testminmax(dxfText, scaleCorrection, ref minX, ref minY, ref maxX, ref maxY);

            // Moves the position so the block's minimum corner becomes its origin, before the
            // centring offsets are applied.
            dxfXPos = Convert.ToSingle(dxfXPos - minX);
            dxfYPos = Convert.ToSingle(dxfYPos - minY);

            // Absolute values, so bounds given in either order still give positive sizes.
            float height = Convert.ToSingle(maxY - minY);
            if (height < 0)
                height *= -1;

            float width = Convert.ToSingle(maxX - minX);
            if (width < 0)
                width *= -1;

            // Example: bounds -5 to 15 at x 100 give 105 after the shift, then 95 with a centred
            // origin.
            if (Horigin == "R")
                dxfXPos = Convert.ToSingle(dxfXPos - width);
            else if (Horigin == "C")
                dxfXPos = Convert.ToSingle(dxfXPos - width / 2);

            if (Vorigin == "T")
                dxfYPos = Convert.ToSingle(dxfYPos - height);
            else if (Vorigin == "C")
                dxfYPos = Convert.ToSingle(dxfYPos - height / 2);

            // Second pass: the segment is tested against the block placed at the adjusted corner,
            // in the given direction.
            return autoCAD.testminmax(dxfText, scaleCorrection, ref testMinX, ref testMinY, ref testMaxX, ref testMaxY,
                testPoint1X, testPoint1Y, testPoint2X, testPoint2Y,
                out intersectPointX, out intersectPointY, direction,
                Convert.ToSingle(dxfXPos), Convert.ToSingle(dxfYPos));
        }

        #endregion
    }
}
