/*
 * Draws a piping summary panel on a print-preview page and builds the equipment list for one
 * refrigerant system. DrawPipingInformationSamePage stacks framed boxes down a right-hand strip of
 * the page. It keeps a running vertical position so that the tubing table and the equipment table
 * land below the fixed boxes. printEquipmentListSystem walks the system's grouped parts in a fixed
 * section order and has two modes. When a print table is given, it writes pipe-separated level-2
 * rows under one level-1 row for the system. When the table is null, it appends PrintEquipmentItem
 * objects to the caller's list instead. getIduBoltOnsAsGroups feeds that method the controller
 * group used when looking up system controllers.
 */
using System;
using System.Collections;

using System.Collections.Generic;

using System.Drawing;

using System.Linq;


using System.Windows.Forms;


using DevExpress.XtraBars;

using DevExpress.XtraPrinting;

using Vrf.Core;

using LanriDor.Classes;

namespace LanriDor

{
    /// <summary>

    /// Print Preview Form

    /// </summary>

    public partial class TfrmPrintPreview : Form

    {
		
		 #region PrintingIdu

        /// <summary>

        /// Draws piping information on same page.

        /// </summary>

        /// <param name="e">The CreateAreaEventArgs.</param>

        /// <param name="width">The width.</param>

        /// <param name="system">The TSystem that contains pipe information.</param>

        void DrawPipingInformationSamePage(CreateAreaEventArgs e,float width,TSystem system)

        {

            // All measuring and box drawing goes through this graphics object, and MeasureString
            // results depend on whichever Font is set on it at the time.
            BrickGraphics gr = GetGraphics(e);

            // cTopPos is the running vertical position: it starts at the page top and is moved
            // past the tubing rows and the equipment rows so each later frame is placed under
            // them.
            float cTopPos = 0;

            gr.Font = TitlePrintFont;

            // The panel starts offset to the right of where the strip of the given width begins,
            // and is width - offset wide, so its right edge matches the page's right edge; e.g.
            // page 700, width 300 gives X 410, width 290, right edge 700.
            float offset = 10;

            // The outer frame has a fixed height of 80 and holds the title, project, system and
            // capacity-ratio lines stacked inside it.
            RectangleF pipingRect = new RectangleF(new PointF(gr.ClientPageSize.Width - width + offset, cTopPos), new SizeF(width - offset, 80));

            // The title is centred in the panel: X is the panel centre minus half the measured
            // text width, e.g. X 410 and width 290 give centre 555, and a 200-wide title starts at
            // 455.
            RectangleF titleRect = new RectangleF((pipingRect.X + (pipingRect.Width /2)) - gr.MeasureString("Refrigerant Tubing System Diagram").Width/2,.05F, gr.MeasureString("Refrigerant Tubing System Diagram").Width,gr.MeasureString("Refrigerant Tubing System Diagram").Height);

            DrawString(e, "Refrigerant Tubing System Diagram", Color.Black, titleRect, BorderSide.None);

            // The body rows below are measured and drawn with the text font, while the title above
            // used the title font.
            gr.Font = TextPrintFont;

            

            // The frame uses a transparent fill with a black border, so only the outline shows
            // around the text drawn separately.
            gr.DrawRect(pipingRect, BorderSide.All, Color.Transparent, Color.Black);

            // Each separator spans the full panel width at the bottom of the row above it, and the
            // next row starts 5 below that line.
            DrawLine(e, new PointF(pipingRect.X, titleRect.Bottom), new PointF(pipingRect.Right, titleRect.Bottom), Color.Black, 0.5F);

            // Each row is inset 5 from the panel's left edge, and its rect is sized exactly to the
            // measured text, so text longer than the panel runs past its right edge.
            RectangleF projectNameRect = new RectangleF(new PointF(pipingRect.X + 5, titleRect.Bottom + 5), new SizeF(gr.MeasureString("Project Name: " + system.project.ProjectName).Width,gr.MeasureString("Project Name: " + system.project.ProjectName).Height));

            DrawString(e, "Project Name: " + system.project.ProjectName, Color.Black, projectNameRect, BorderSide.None);

            
            DrawLine(e, new PointF(pipingRect.X, projectNameRect.Bottom), new PointF(pipingRect.Right, projectNameRect.Bottom), Color.Black, 0.5F);
            RectangleF systemNameRect = new RectangleF(new PointF(pipingRect.X + 5, projectNameRect.Bottom + 5), new SizeF(gr.MeasureString("System Name: " + system.SystemName).Width, gr.MeasureString("Project Name: " + system.SystemName).Height));

            DrawString(e, "System Name: " + system.SystemName, Color.Black, systemNameRect, BorderSide.None);
            DrawLine(e, new PointF(pipingRect.X, systemNameRect.Bottom), new PointF(pipingRect.Right, systemNameRect.Bottom), Color.Black, 0.5F);

            // Only the heading for the capacity ratio is drawn here; no ratio value is written
            // beside it.
            RectangleF capacityRatio = new RectangleF(new PointF(pipingRect.X + 5, systemNameRect.Bottom + 5), new SizeF(gr.MeasureString("Capacity Ratio of Indoor and Outdoor Units").Width, gr.MeasureString("Capacity Ratio of Indoor and Outdoor Units").Height));

            DrawString(e, "Capacity Ratio of Indoor and Outdoor Units", Color.Black, capacityRatio, BorderSide.None);



            // The limit density box sits 5 below the panel frame, has the same width and a fixed
            // height of 40, and its title is centred on the panel's centre because both share X
            // and width.
            RectangleF limitDensityRect = new RectangleF(new PointF(pipingRect.X, pipingRect.Bottom + 5), new SizeF(width - offset, 40));

            gr.DrawRect(limitDensityRect, BorderSide.All, Color.Transparent, Color.Black);

            RectangleF limitTitleRect = new RectangleF(pipingRect.X + (pipingRect.Width / 2) - gr.MeasureString("Limit Density").Width / 2, limitDensityRect.Top + 3, gr.MeasureString("Limit Density").Width, gr.MeasureString("Limit Density").Height);

            DrawString(e, "Limit Density", Color.Black, limitTitleRect, BorderSide.None);

            DrawLine(e, new PointF(pipingRect.X, limitTitleRect.Bottom), new PointF(pipingRect.Right, limitTitleRect.Bottom), Color.Black, 0.5F);
            String limitDensityString =String.Empty;
            
            // A second 40-high box directly below holds the limit density text, which is drawn
            // into the whole box rect.
            RectangleF limitDensityRect2 = new RectangleF(new PointF(pipingRect.X, limitDensityRect.Bottom + 5), new SizeF(width - offset, 40));

            gr.DrawRect(limitDensityRect2, BorderSide.All, Color.Transparent, Color.Black);

            DrawString(e,limitDensityString, Color.Black, limitDensityRect2, BorderSide.None);

            // The 25-high header band of the tubing table sits 5 below the second limit density
            // box; its labels are inset 5 in both directions.
            RectangleF tubingSystemTitleRect = new RectangleF(new PointF(limitDensityRect2.X, limitDensityRect2.Bottom + 5), new SizeF(width - offset, 25));

            RectangleF tubingSystemTitleRect2 = new RectangleF(new PointF(tubingSystemTitleRect.X + 5, tubingSystemTitleRect.Y + 5), new SizeF(gr.MeasureString("Code      Tubing Size (mm)                   Addional Refridgerent").Width, gr.MeasureString("Code \tTubing Size").Height));

            gr.DrawRect(tubingSystemTitleRect, BorderSide.All, Color.Transparent, Color.Black);

            DrawString(e, "Code      Tubing Size (mm)                   Addional Refridgerent", Color.Black, tubingSystemTitleRect2, BorderSide.None);

            // When this returns null, the tubing rows are skipped and cTopPos stays at 0, so the
            // equipment headings below are placed from the top of the page.
            ArrayList pipeSizes = systemPipeSizes(system);

            if (pipeSizes != null)

            {

                // Three column strings are built in step, with one line per pipe size, so line i
                // of each column describes the same pipe size.
                String pipesizes = String.Empty;

                String refrigerantString = String.Empty;

                String pipeCode = String.Empty;

                


                for (int i = 0; i < pipeSizes.Count; i++)

                {

                    // Each entry is cast to TSPipeSize, so any other element type throws
                    // InvalidCastException.
                    TSPipeSize tp = (TSPipeSize)pipeSizes[i];

                    // Tubing Size (Liquid x Suction) column in the Tubing System table
                    if (tp.discharge > 0)
                    {
                        // A positive discharge size gives a three-pipe entry (liquid x suction X
                        // discharge); otherwise only liquid x suction is written.
                        pipesizes = pipesizes + TPipe.ConvertPipeDiameter(tp.liquid, true) + "  x  " + TPipe.ConvertPipeDiameter(tp.suction, true) + "  X  " + TPipe.ConvertPipeDiameter(tp.discharge, true) + Environment.NewLine;
                    }
                    else
                    {
                        pipesizes = pipesizes + TPipe.ConvertPipeDiameter(tp.liquid, true) + "  x  " + TPipe.ConvertPipeDiameter(tp.suction, true) + Environment.NewLine;
                        
                    }


                    // The additional refrigerant for a row is looked up by the liquid diameter
                    // alone.
                    refrigerantString = refrigerantString + system.GetRefrigeChargeForPipeDiameter(tp.liquid, String.Empty) + Environment.NewLine;

                    pipeCode = pipeCode + tp.code + Environment.NewLine;



                }

                // Columns chain left to right: each starts 25 past the previous column's measured
                // right edge, e.g. a 20-wide code column at X 415 puts the sizes column at 460.
                RectangleF codeRectString = new RectangleF(new PointF(pipingRect.X + 5, tubingSystemTitleRect.Bottom + 2), new SizeF(gr.MeasureString(pipeCode).Width, gr.MeasureString(pipeCode).Height));

                DrawString(e, pipeCode, Color.Black, codeRectString, BorderSide.None);

                RectangleF tubingSizeString = new RectangleF(new PointF(codeRectString.Right+25F, tubingSystemTitleRect.Bottom + 2), new SizeF(gr.MeasureString(pipesizes).Width, gr.MeasureString(pipesizes).Height));

                DrawString(e, pipesizes, Color.Black, tubingSizeString, BorderSide.None);

                RectangleF refStringRect = new RectangleF(new PointF(tubingSizeString.Right + 25F, tubingSystemTitleRect.Bottom + 2), new SizeF(gr.MeasureString(refrigerantString).Width, gr.MeasureString(refrigerantString).Height));

                DrawString(e, refrigerantString, Color.Black, refStringRect, BorderSide.None);

                // The frame around the rows takes its height from the code column plus 3, which
                // matches the others because every column has the same number of lines.
                RectangleF socketSizeString = new RectangleF(new PointF(pipingRect.X, tubingSystemTitleRect.Bottom), new SizeF(width - offset, codeRectString.Bottom - codeRectString.Top + 3));

                gr.DrawRect(socketSizeString, BorderSide.All, Color.Transparent, Color.Black);

                // cTopPos moves to the bottom of the tubing frame, and the equipment headings are
                // measured from there.
                cTopPos = socketSizeString.Bottom;


            }
            // The equipment headings sit 10 below cTopPos at fixed offsets of 5, 50, 150 and 250
            // from the panel's left edge, and the separator is drawn 20 below cTopPos.
            RectangleF codeRect = new RectangleF(new PointF(pipingRect.X + 5, cTopPos + 10), new SizeF(gr.MeasureString("Code").Width, gr.MeasureString("Code").Height));

            RectangleF typeRect = new RectangleF(new PointF(pipingRect.X + 50, cTopPos + 10), new SizeF(gr.MeasureString("Type").Width, gr.MeasureString("Type").Height));

            RectangleF modelRect = new RectangleF(new PointF(pipingRect.X + 150, cTopPos + 10), new SizeF(gr.MeasureString("Model").Width, gr.MeasureString("Model").Height));

            RectangleF qtyRect = new RectangleF(new PointF(pipingRect.X + 250, cTopPos + 10), new SizeF(gr.MeasureString("Qty").Width, gr.MeasureString("Qty").Height));

            DrawString(e, "Code", Color.Black, codeRect, BorderSide.None);

            DrawString(e, "Type", Color.Black, typeRect, BorderSide.None);

            DrawString(e, "Model", Color.Black, modelRect, BorderSide.None);

            DrawString(e, "Qty", Color.Black, qtyRect, BorderSide.None);

            DrawLine(e, new PointF(pipingRect.X, cTopPos + 20), new PointF(pipingRect.Right, cTopPos + 20), Color.Black, 0.5F);

            ArrayList equipList = systemEquipmentList(system);
            // branchPosition marks the top of the equipment frame; it stays 0 when there is no
            // equipment list.
            float branchPosition = 0;
            if (equipList != null)

            {


                string codeString=String.Empty;
                string typeString = String.Empty;
                string modelString = String.Empty;
                // Four column strings are again built in step, one line per listed item.
                string qty =String.Empty; 

                for (int i = 0; i < equipList.Count; i++)

                {

                    // Only branch locations and solenoids add lines; an item of any other type
                    // adds nothing to any column, which keeps the columns in step.
                    PrintListFormat pl = (PrintListFormat)equipList[i];

                    if (pl.equipItem is TBranchImageLocation)
                    {

                        TBranchImageLocation br = (TBranchImageLocation)pl.equipItem;
                        // The outdoor flag only chooses the type label, Tee versus Distri. joint
                        // kit; the code and model come from branchModelID in both branches.
                        if (br.outdoor)
                        {
                            codeString = codeString + br.branchModelID.ToString() + Environment.NewLine;

                            typeString = typeString + "Tee Joint kit" + Environment.NewLine;

                            // The model text is looked up from the branch model ID through
                            // _sa.TALVATOData.getBranchModelFromID.
                            modelString = modelString + _sa.TALVATOData.getBranchModelFromID(br.branchModelID) + Environment.NewLine;
                            qty = qty + pl.qty.ToString() + Environment.NewLine;

                        }

                        else

                        {
                            codeString = codeString + br.branchModelID.ToString() + Environment.NewLine;

                            typeString = typeString + "Distri. Joint kit" + Environment.NewLine;

                            modelString = modelString + _sa.TALVATOData.getBranchModelFromID(br.branchModelID) + Environment.NewLine;
                            qty = qty + pl.qty.ToString() + Environment.NewLine;
                        }

                    }

                    else if (pl.equipItem is TSolenoid) 
                    {
                        codeString = codeString + "3" + Environment.NewLine;

                        typeString = typeString + "Solenoid Valve Kit" + Environment.NewLine;

                        modelString = modelString + "ATK-GETMODELNAME" + Environment.NewLine;
                        qty = qty + pl.qty.ToString() + Environment.NewLine;


                    }
                }

                // The data columns start 25 below cTopPos, which is 5 under the separator, and
                // each later column is placed 25 past the previous column's measured width.
                RectangleF codeRectString = new RectangleF(new PointF(pipingRect.X + 5, cTopPos+25), new SizeF(gr.MeasureString(codeString).Width, gr.MeasureString(codeString).Height));

                DrawString(e, codeString, Color.Black, codeRectString, BorderSide.None);
                // The frame top is saved here, before cTopPos is moved down to the bottom of the
                // rows.
                branchPosition = cTopPos;
                RectangleF typeRectString = new RectangleF(new PointF(codeRectString.X+codeRectString.Width + 25, cTopPos+25), new SizeF(gr.MeasureString(typeString).Width, gr.MeasureString(typeString).Height));

                DrawString(e, typeString, Color.Black, typeRectString, BorderSide.None);

                RectangleF modelRectString = new RectangleF(new PointF(typeRectString.X + typeRectString.Width + 25, cTopPos+25), new SizeF(gr.MeasureString(modelString).Width, gr.MeasureString(modelString).Height));

                DrawString(e, modelString, Color.Black, modelRectString, BorderSide.None);

                RectangleF qtyRectString = new RectangleF(new PointF(modelRectString.X + modelRectString.Width + 25, cTopPos + 25), new SizeF(gr.MeasureString(qty).Width, gr.MeasureString(qty).Height));

                DrawString(e, qty, Color.Black, qtyRectString, BorderSide.None);

                // cTopPos is moved to the bottom of the quantity column.
                cTopPos = qtyRectString.Bottom;


                

            }

            // The frame runs from branchPosition + 5 with height cTopPos - branchPosition; e.g.
            // branchPosition 200 and a quantity column ending at 260 give a frame from 205 to 265.
            RectangleF branchSocketSizeString = new RectangleF(new PointF(pipingRect.X, branchPosition + 5), new SizeF(width - offset, cTopPos - branchPosition));

            gr.DrawRect(branchSocketSizeString, BorderSide.All, Color.Transparent, Color.Black);
        }
        /// <summary>
        /// Counts the indoor units in DrawingObjects that have scheduleTimer set. When there is at
        /// least one, it returns a one-element list holding a TSystemControllerGroup whose qty is
        /// that count; e.g. three such units give one group with qty 3. The group's model and desc
        /// come from a single getSystemControllerModel call, which fills the description through
        /// its ref parameter. With no such units the list is empty, never null.
        /// </summary>
        public ArrayList getIduBoltOnsAsGroups(TSystem pSystem)
        {
            ArrayList retval = new ArrayList();

            int cnt = 0;
            for (int i = 0; i < pSystem.DrawingObjects.Count; i++)
            {
                if (pSystem.DrawingObjects[i] is TIndoor)
                {
                    if (((TIndoor)pSystem.DrawingObjects[i]).scheduleTimer)
                    {
                        cnt++;
                    }               
                }
            }

            if (cnt>0)
            {
                string systemControllerDesc = string.Empty;
                TSystemControllerGroup scg = new TSystemControllerGroup();
                scg.qty = cnt;
                // The ref argument receives the description, which is stored as desc on the same
                // group.
                scg.model = _sa.TALVATOData.getSystemControllerModel(3, ref systemControllerDesc);
                scg.desc = systemControllerDesc;
                retval.Add(scg);                            
            }

            return retval;
        }
        /// <summary>
        /// Emits the system's equipment in a fixed section order: indoor groups, AHU kits in
        /// branches, expansion valves, remote controllers and sensors, the FSM adaptor, and panels.
        /// With isPrintAdditionalInfo it then adds branches, headers, pipe work, wires, ball valves
        /// and system controllers. It ends with T10 units, charge, refrigerant and limit density,
        /// the water total, and the composite items. Every section checks table: when it is null,
        /// items go into equipments; otherwise "Qty=..|IUModelName=..|Type=.." rows go into table
        /// under the level-1 system row.
        /// </summary>
        public void printEquipmentListSystem(CreateAreaEventArgs e, TProject project, Vrf.Core.SystemModel systemModel, TPrintTable table, bool isPrintAdditionalInfo, List<VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem> equipments)
        {
            // The helper calls in this method read the legacy system, while the composite items at
            // the end come from systemModel itself.
            TSystem system = systemModel.LegacyModel;

            string dlvl0 = "system=" + system.SystemName + Environment.NewLine;

            // parent is the id of the level-1 row, used only in table mode; in list mode it stays
            // 0 and is passed on unused.
            int parent = 0;
            if (table!=null) parent = table.addDataRowLEVEL1(dlvl0);
            string dlvl2 = string.Empty;

            ArrayList iduGroups = SystemObjectHelper.GetGroupedIndoorUnits(system);
            // The water total sums MinimumWaterQuantity times quantity for each indoor group; e.g.
            // groups of 2 x 5 and 3 x 4 give 22.
            int waterQuantityTotal = 0;
            for (int ci = 0; ci < iduGroups.Count; ci++)
            {
                TIndoorGroup indGroup = (TIndoorGroup)iduGroups[ci];
                waterQuantityTotal += indGroup.unitRef.IndoorDataObject.MinimumWaterQuantity * indGroup.qty;
                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = indGroup.model,
                        Qty = indGroup.qty,
                        Type = indGroup.unitRef.IndoorDataObject.division.divisionName,
                        GroupOrder = Vrf.Core.GroupOrder.Indoors
                    });
                }
                else
                {
                    // A table row looks like "Qty=2|IUModelName=<model>|Type=<division>", with the
                    // indoor unit's division name as the type.
                    dlvl2 = @"Qty=" + indGroup.qty + @"|IUModelName=" + indGroup.model + @"|Type=" + indGroup.unitRef.IndoorDataObject.division.divisionName;
                    table.addDataRowLEVEL2(dlvl2, parent);
                }
            }

            List<TBranchGroup> allBranchGroups;
            List<TBranchGroup> abgAhuKits;

            // Both lists come back through out parameters: the AHU kit groups are listed now, and
            // allBranchGroups is held for the branch merge in the additional-info block.
            SystemObjectHelper.GetAhuKitsInsideBranches(system, out allBranchGroups, out abgAhuKits);

            foreach (TBranchGroup bg in abgAhuKits)
            {
                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = bg.model,
                        Qty = bg.qty,
                        Type = _sa.translateString(75),
                        Code = bg.branchRef != null ? bg.branchRef.branchModelID.ToString() : bg.branchModelID.ToString(),
                        GroupOrder = Vrf.Core.GroupOrder.BranchKit
                    });
                }
                else
                {
                    // The code is taken from the referenced branch's model ID when branchRef is
                    // set, and from the group's own branchModelID otherwise, matching the
                    // list-mode Code above.
                    string dlvl2AhuKit = bg.branchRef != null ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}", bg.qty, bg.model, _sa.translateString(75), bg.branchRef.branchModelID) : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}", bg.qty, bg.model, _sa.translateString(75), bg.branchModelID);
                    table.addDataRowLEVEL2(dlvl2AhuKit, parent);
                }
            }

            // Each pair's Key supplies both the model text, through its string formatting, and the
            // code; its Value is the quantity.
            foreach (var expValveGroup in SystemObjectHelper.GroupExpansionValves(system))
            {

                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = string.Format("{0}", expValveGroup.Key),
                        Qty = expValveGroup.Value,
                        Type = TSApplication.Instance.translator.getString(993),
                        Code = expValveGroup.Key.Code.ToString(),
                        GroupOrder = Vrf.Core.GroupOrder.ExpansionValve
                    });
                }
                else
                {
                    string str = string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}", expValveGroup.Value, expValveGroup.Key, TSApplication.Instance.translator.getString(993), expValveGroup.Key.Code.ToString());
                    table.addDataRowLEVEL2(str, parent);
                }
            }

            // Remote controllers and the remote sensors below are both tagged
            // GroupOrder.RemoteController in list mode.
            foreach (TSystem.TRemoteGroup rc in SystemObjectHelper.GetRemoteControllers(system, _sa))
            {
                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = rc.model,
                        Qty = rc.qty,
                        Type = rc.type,
                        GroupOrder = Vrf.Core.GroupOrder.RemoteController
                    });
                }
                else
                {
                    dlvl2 = @"Qty=" + rc.qty + @"|IUModelName=" + rc.model + @"|Type=" + rc.type;
                    table.addDataRowLEVEL2(dlvl2, parent);
                }
            }
            foreach (TSystem.TRemoteGroup rs in SystemObjectHelper.GetRemoteSensors(system, _sa))
            {
                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = rs.model,
                        Qty = rs.qty,
                        Type = rs.type,
                        GroupOrder = Vrf.Core.GroupOrder.RemoteController
                    });
                }
                else
                {
                    dlvl2 = @"Qty=" + rs.qty + @"|IUModelName=" + rs.model + @"|Type=" + rs.type;
                    table.addDataRowLEVEL2(dlvl2, parent);
                }
            }

            int fsmInterfaceAdaptorQty = SystemObjectHelper.countFsmInterfaceAdaptors(system);
            // The FSM interface adaptor is listed only when at least one is counted, as a single
            // entry using the constant model name.
            if (fsmInterfaceAdaptorQty > 0)
            {
                if (table==null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl,
                        Qty = fsmInterfaceAdaptorQty,
                        Type = _sa.txt.InterfaceAdaptor,
                        GroupOrder = Vrf.Core.GroupOrder.InterfaceAdapterForFsm
                    });
                }
                else
                {
                    dlvl2 = @"Qty=" + fsmInterfaceAdaptorQty + @"|IUModelName=" + CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl  +  @"|Type=" + _sa.txt.InterfaceAdaptor;
                table.addDataRowLEVEL2(dlvl2, parent);
                }
            }            

            // Panels are grouped from all drawing objects, and each group gives one entry with its
            // model and quantity.
            ArrayList panels = GetGroupedPanels(system.DrawingObjects);

            for (int cp = 0; cp < panels.Count; cp++)
            {
                TPanelGroup sp = (TPanelGroup)panels[cp];

                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = sp.model,
                        Qty = sp.qty,
                        Type = _sa.translateString(625),
                        GroupOrder = Vrf.Core.GroupOrder.Panel
                    });
                }
                else
                {
                    dlvl2 = @"Qty=" + sp.qty + @"|IUModelName=" + sp.model + @"|Type=" + _sa.translateString(625);
                    table.addDataRowLEVEL2(dlvl2, parent);
                }
            }
            if (isPrintAdditionalInfo)
            {
                // branches starts empty and is filled by merging allBranchGroups, from the earlier
                // call, and then the grouped branches into it.
                List<TBranchGroup> branches = new List<TBranchGroup>();

                List<TBranchGroup> abg = SystemObjectHelper.GetGroupedBranches(system);

                SystemObjectHelper.MergeBranchGroups(branches, allBranchGroups);
                SystemObjectHelper.MergeBranchGroups(branches, abg);

                ArrayList pipeSizes = SystemObjectHelper.GetListofPipeSizes(system);

                // The schedule-timer controller group is built first and handed to
                // GetSystemControllers, whose result is listed after the ball valves.
                ArrayList bolt = getIduBoltOnsAsGroups(system);

                ArrayList systemControllerList = GetSystemControllers(project, system, bolt);

                for (int i = 0; i < branches.Count; i++)
                {
                    TBranchGroup bg = branches[i];
                    if (table == null)
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = bg.model,
                            Qty = bg.qty,
                            Type = _sa.translateString(75),
                            Code = bg.branchRef != null ? bg.branchRef.branchModelID.ToString() : bg.branchModelID.ToString(),
                            GroupOrder = Vrf.Core.GroupOrder.BranchKit
                        });
                    }
                    else
                    {
                        string dlvl2Branch = bg.branchRef != null ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}",
                         bg.qty, bg.model, _sa.translateString(75),
                         bg.branchRef.branchModelID) : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}",
                         bg.qty, bg.model, _sa.translateString(75),
                          bg.branchModelID);
                        table.addDataRowLEVEL2(dlvl2Branch, parent);
                    }
                }

                // Header groups come from the system's branches; in list mode the code is always
                // looked up from the group's model.
                ArrayList headerGroups = GetGroupedHeaders(system.Branches);

                for (int i = 0; i < headerGroups.Count; i++)
                {
                    TBranchGroup hg = (TBranchGroup)headerGroups[i];
                    if (table == null)
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = hg.model,
                            Qty = hg.qty,
                            Type = _sa.txt.Header,
                            Code = TSApplication.Instance.TALVATOData.getHeaderCodeFromModel(hg.model),
                            GroupOrder = Vrf.Core.GroupOrder.Header
                        });
                    }
                    else
                    {
                        // In table mode the code comes from the referenced branch's headerModel
                        // when branchRef is set; otherwise the raw branchModelID is written.
                        string dlvl2Header = hg.branchRef != null ? string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}",
                     hg.qty, hg.model, _sa.txt.Header,
                     _sa.TALVATOData.getHeaderCodeFromModel(hg.branchRef.headerModel)) : string.Format("Qty={0}|IUModelName={1}|Type={2}|Code={3}",
                     hg.qty, hg.model, _sa.txt.Header,
                      hg.branchModelID);
                        table.addDataRowLEVEL2(dlvl2Header, parent);
                    }
                }

                // Pipe work and wires are delegated to helpers that take the same table,
                // equipments and parent, so they follow the same two modes.
                PrintPipeWorkInEquipmentList(system, table, equipments, pipeSizes, parent);
                PrintWiresInEquipmentList(system, table, equipments, parent);

                // Ball valves are keyed by pipe diameter with a count per size; in list mode the
                // type text also carries the converted diameter.
                foreach (KeyValuePair<float, int> ball in SystemObjectHelper.GetListOfBallValveSizes(system))
                {
                    float pipeDiameter = ball.Key;
                    int pipeCount = ball.Value;

                    if (table == null)
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = string.Empty,
                            Qty = pipeCount,
                            Type = _sa.txt.BallValve + " " + TPipe.ConvertPipeDiameter(pipeDiameter, true),
                            GroupOrder = Vrf.Core.GroupOrder.Valve
                        });
                    }
                    else
                    {
                        string dlvl2Ball = @"Qty=" + pipeCount + @"|IUModelName=" + string.Empty + @"|Type=" + _sa.txt.BallValve;
                        table.addDataRowLEVEL2(dlvl2Ball, parent);
                    }
                }


                for (int i = 0; i < systemControllerList.Count; i++)
                {
                    TSystemControllerGroup tg = (TSystemControllerGroup)systemControllerList[i];
                    if (table == null)
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = tg.model,
                            Qty = tg.qty,
                            Type = tg.desc,
                            GroupOrder = Vrf.Core.GroupOrder.SystemController
                        });
                    }
                    else
                    {
                        string dlvl2BoltOn = @"Qty=" + tg.qty + @"|IUModelName=" + tg.model + @"|Type=" + tg.desc;
                        table.addDataRowLEVEL2(dlvl2BoltOn, parent);
                    }
                }

            }
            // The T10 entry sits outside the additional-info block, so it is listed whenever at
            // least one T10 is counted.
            int countOfT10 = SystemObjectHelper.countOfT10(system);
            if (countOfT10 > 0)
            {
                if (table == null)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = CompanyRelatedConstants.CZ_T10,
                        Qty = countOfT10,
                        Type = _sa.txt.Ctrls_T10,
                        GroupOrder = Vrf.Core.GroupOrder.ControlUnitT10
                    });
                }
                else
                {
                    dlvl2 = @"Qty=" + countOfT10 + @"|IUModelName=" + CompanyRelatedConstants.CZ_T10 + @"|Type=" + _sa.txt.Ctrls_T10;
                    table.addDataRowLEVEL2(dlvl2, parent);
                }
            }

            // Additional charge, total refrigerant and limit density are emitted for every call,
            // after all equipment sections, through helpers using the same mode switch.
            PrintAdditionalChargeInEquipmentList(system, table, equipments, parent);
            PrintTotalAmountOfRefrigerantInEquipmentList(system, table, equipments, parent);
            PrintLimitDensityInEquipmentList(system, table, equipments, parent);

            if (table == null)
            {
                // The water total is added only in list mode and only when positive, with Format
                // "{0} (L)" attached to its quantity.
                if (waterQuantityTotal > 0)
                {
                    equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                    {
                        Model = string.Empty,
                        Qty = waterQuantityTotal,
                        Format = @"{0} (L)",
                        Type = _sa.translator.getString(1063),
                        GroupOrder = Vrf.Core.GroupOrder.Water
                    });
                }
            }

            // Composite items are merged into equipments in both modes, so equipments must be
            // non-null even when a table is given. A model already present has its Qty increased,
            // e.g. an existing qty 2 plus a reported 1 gives 3; otherwise a new item is added.
            foreach (var bosComponent in systemModel.GetCompositeEquipmentItems)
            {
                foreach (var itemInfo in bosComponent.GetMainEquipmentItemsInfo())
                {
                    // FirstOrDefault takes the first item with an equal Model, so only that item's
                    // quantity grows when several items share a model.
                    var foundEquip = equipments.FirstOrDefault(eq => eq.Model.Equals(itemInfo.Model));
                    if (foundEquip != null)
                    {
                        foundEquip.Qty += itemInfo.Quantity;
                    }
                    else
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = itemInfo.Model,
                            Code = itemInfo.Code,
                            Qty = itemInfo.Quantity,
                            Type = itemInfo.Type,
                            GroupOrder = itemInfo.GroupOrder
                        });
                    }
                }

                // Additional items run after the main items of the same component, so they can
                // merge into entries that the main items just added.
                foreach (var additionalItemInfo in bosComponent.GetAdditionalEquipmentItemsInfo())
                {
                    var foundEquip = equipments.FirstOrDefault(eq => eq.Model.Equals(additionalItemInfo.Model));
                    if (foundEquip != null)
                    {
                        foundEquip.Qty += additionalItemInfo.Quantity;
                    }
                    else
                    {
                        equipments.Add(new VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem()
                        {
                            Model = additionalItemInfo.Model,
                            Code = additionalItemInfo.Code,
                            Qty = additionalItemInfo.Quantity,
                            Type = additionalItemInfo.Type,
                            GroupOrder = additionalItemInfo.GroupOrder
                        });
                    }
                }
            }
        }
        #endregion
    }
}
