/*
 * Paints a system's pipework, branch joints, control wiring and system controllers onto the
 * canvas, and holds the helper that records new pipe lines. Every element is stored in grid units
 * and mapped to the screen by one rule: grid value times (grid spacing times zoom), minus the
 * scroll offset, plus MarginBuffer. For example, with a spacing of 20, zoom 1.5, scroll 40 and
 * margin 10, grid x 4 lands at 4*30-40+10 = 90 pixels. PaintPipeWork draws in layers, so later
 * passes cover earlier ones: loose lines first, then riser backdrops, then sized pipes and valves,
 * then the selection overlay. GetPipePenSize hands back one shared pen, which callers recolour
 * before each line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Components;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using Vrf.Dxf;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Draws one joint image per visible branch, centred on the branch's grid point by
        /// subtracting half the image size. Branches downstream of a header draw nothing here
        /// unless they are the header itself, which THeaderPainter paints.
        /// </summary>
        private void PaintBranches(Graphics e, TSystem _System)
        {
            for (int j = 0; j < _System.Branches.Count; j++)
            {
                // The cast assumes every entry in Branches is a TBranchImageLocation; any other
                // type throws InvalidCastException.
                TBranchImageLocation firstbr = (TBranchImageLocation)_System.Branches[j];

                if (firstbr.visible == true)
                {
                    if (firstbr.isDownstreamOfHeader == false)
                    {
                        // Outdoor-unit branches choose a T image from T_orientation, and a value
                        // other than U, D, L or R draws no image. Indoor branches use orientation
                        // instead and fall back to the right-facing image.
                        if (firstbr.outdoor == true)
                        {
                            if (firstbr.T_orientation == "U")
                            {
                                // Subtracting half the width and height puts the image's centre on
                                // the grid point. A 24-pixel-wide image at screen x 90 is drawn
                                // from x 78.
                                e.DrawImage(
                                    TImages.OU_T_up_Thumb,
                                    (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                     TImages.OU_T_up_Thumb.Width / 2) -
                                    HorizontalScroll.Value + MarginBuffer,
                                    (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                     TImages.OU_T_up_Thumb.Height / 2) -
                                    VerticalScroll.Value + MarginBuffer,
                                    TImages.OU_T_up_Thumb.Width,
                                    TImages.OU_T_up_Thumb.Height);
                            }
                            else if (firstbr.T_orientation == "D")
                            {
                                e.DrawImage(TImages.OU_T_down_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.OU_T_down_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.OU_T_down_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.OU_T_down_Thumb.Width
                                    , TImages.OU_T_down_Thumb.Height);
                            }
                            else if (firstbr.T_orientation == "L")
                            {
                                e.DrawImage(TImages.OU_T_left_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.OU_T_left_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.OU_T_left_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.OU_T_left_Thumb.Width
                                    , TImages.OU_T_left_Thumb.Height);
                            }
                            else if (firstbr.T_orientation == "R")
                            {
                                e.DrawImage(TImages.OU_T_right_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.OU_T_right_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.OU_T_right_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.OU_T_right_Thumb.Width
                                    , TImages.OU_T_right_Thumb.Height);
                            }
                        }
                        else
                        {
                            // Other branches read orientation, not T_orientation, so the two
                            // fields select images on their own.
                            if (firstbr.orientation == "U")
                            {
                                e.DrawImage(TImages.Branch_Up_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.Branch_Up_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.Branch_Up_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.Branch_Up_Thumb.Width
                                    , TImages.Branch_Up_Thumb.Height);
                            }
                            else if (firstbr.orientation == "D")
                            {
                                e.DrawImage(TImages.Branch_Down_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.Branch_Down_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.Branch_Down_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.Branch_Down_Thumb.Width
                                    , TImages.Branch_Down_Thumb.Height);
                            }
                            else if (firstbr.orientation == "L")
                            {
                                e.DrawImage(TImages.Branch_Left_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.Branch_Left_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.Branch_Left_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.Branch_Left_Thumb.Width
                                    , TImages.Branch_Left_Thumb.Height);
                            }
                            else if (firstbr.orientation == "R")
                            {
                                e.DrawImage(TImages.Branch_Right_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                       TImages.Branch_Right_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.Branch_Right_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.Branch_Right_Thumb.Width
                                    , TImages.Branch_Right_Thumb.Height);
                            }
                            else
                            {
                                // An orientation outside U, D, L and R still gets a visible joint,
                                // drawn with the right-facing image.
                                e.DrawImage(TImages.Branch_Right_Thumb
                                    , (firstbr.x * (GRID_SPACE_X * Zoom.Zoom) - TImages.Branch_Right_Thumb.Width / 2) -
                                      HorizontalScroll.Value + MarginBuffer
                                    , (firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                       TImages.Branch_Right_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer
                                    , TImages.Branch_Right_Thumb.Width
                                    , TImages.Branch_Right_Thumb.Height);
                            }
                        }

                        // Model labels depend on the canvas's System flag, not on the _System
                        // argument. A branchModelID of -1 marks a branch with no model, and no
                        // label is drawn for it.
                        if (this.System.showBranchModels)
                        {
                            if (firstbr.branchModelID != -1)
                            {
                                RectangleF r = new RectangleF();

                                // The measured text size fixes the label rectangle, so the label
                                // is centred horizontally on the branch before the side shift
                                // below.
                                r.Size = e.MeasureString(
                                    firstbr.branchModelID.ToString(),
                                    BranchFont);

                                // A pipe above the branch shifts the label 10 pixels right,
                                // otherwise 3 pixels left. In both cases the label's top sits
                                // Branch_Thumb.Height minus 10 pixels above the branch centre,
                                // because the -(Height-5) and +5 terms combine.
                                if (firstbr.pipeAbove == true)
                                {
                                    r.Location = new PointF(
                                        firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                        r.Size.Width / 2 - HorizontalScroll.Value
                                        + MarginBuffer + 10
                                        , firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                          (TImages.Branch_Thumb.Height - 5) -
                                          VerticalScroll.Value
                                          + MarginBuffer + 5);
                                }
                                else
                                {
                                    r.Location = new PointF(
                                        firstbr.x * (GRID_SPACE_X * Zoom.Zoom) -
                                        r.Size.Width / 2 - HorizontalScroll.Value
                                        + MarginBuffer - 3
                                        , firstbr.y * (GRID_SPACE_Y * Zoom.Zoom) -
                                          (TImages.Branch_Thumb.Height - 5) -
                                          VerticalScroll.Value
                                          + MarginBuffer + 5);
                                }


                                e.DrawString(firstbr.branchModelID.ToString(), BranchFont, Brushes.Black, r);
                                //DRAW FLOOR NAME NEXT TO IT
                                if (firstbr.isFloorBranch)
                                {
                                    // The floor name goes in red 10 pixels past the label's right
                                    // edge, on the same top line.
                                    e.DrawString(firstbr.floorName, BranchFont, Brushes.Red,
                                        new PointF(r.Right + 10, r.Top));
                                }
                            }
                        }
                    }
                    else if (firstbr.isHeader == true)
                    {
                        // Header branches are drawn entirely by THeaderPainter, with the same
                        // grid, zoom, scroll and margin values that are used here.
                        THeaderPainter.PaintHeader(sa.TALVATOData,
                                                   e, firstbr, GRID_SPACE_X, GRID_SPACE_Y,
                                                   this.Zoom, HorizontalScroll, VerticalScroll,
                                                   MarginBuffer, BranchFont);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a pipe line to the canvas's current System. PaintPipeWork draws it as a plain
        /// two-pipe-coloured line until its addedToPipe flag is set.
        /// </summary>
        private void addPipeLine(TPipeLine pipeLine)
        {
            TSystem sys = this.System;
            sys.PipeLines.Add(pipeLine);
            // The empty report line separates each added-pipe entry from the previous log output.
            TLog.WriteReportLine("");
            TLog.WriteReportLine("PIPE ADDED: X1=" + pipeLine.PipeStart.X + " Y1=" + pipeLine.PipeStart.Y
                 + " X1=" + pipeLine.PipeEnd.X + " Y1=" + pipeLine.PipeEnd.Y);

            Console.WriteLine("PIPE ADDED: X1=" + pipeLine.PipeStart.X + " Y1=" + pipeLine.PipeStart.Y
                 + " X1=" + pipeLine.PipeEnd.X + " Y1=" + pipeLine.PipeEnd.Y);
        }


        /// <summary>
        /// Draws each wiring block's wires in two stages. First the wires flagged highlight get a
        /// thick red trace, then every wire in paintControlWires is drawn in the block's style: red
        /// when the block is selected, and otherwise the outdoor-unit or standard pen pair.
        /// </summary>
        private void PaintControlWires(Graphics e, TSystem _System)
        {
            for (int j = 0; j < _System.WiringBlocks.Count; j++)
            {
                TWiringBlock aWB = (TWiringBlock)_System.WiringBlocks[j];

                //if a wire is selected we need to highlight it
                for (int v = 0; v < aWB.controlWireLines.Count; v++)
                {
                    // Highlighting reads controlWireLines, while normal drawing reads
                    // paintControlWires, so a wire is only highlighted if it appears in the first
                    // list.
                    TControlWire wire = (TControlWire)aWB.controlWireLines[v];
                    if (wire.highlight == true)
                    {
                        float traceX1, traceY1, traceX2, traceY2;

                        traceX1 = wire.wireStart.X * (GRID_SPACE_X * Zoom.Zoom) -
                                  (Single)HorizontalScroll.Value + MarginBuffer;
                        traceY1 = wire.wireStart.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                  (Single)VerticalScroll.Value + MarginBuffer;
                        traceX2 = wire.wireEnd.X * (GRID_SPACE_X * Zoom.Zoom) -
                                  (Single)HorizontalScroll.Value + MarginBuffer;
                        traceY2 = wire.wireEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                  (Single)VerticalScroll.Value + MarginBuffer;

                        // Five one-pixel lines, one on the path and one shifted a pixel up, down,
                        // left and right, give a trace about three pixels thick without changing a
                        // pen's width.
                        e.DrawLine(Pens.Red, traceX1, traceY1, traceX2, traceY2);
                        e.DrawLine(Pens.Red, traceX1 + 1, traceY1, traceX2 + 1, traceY2);
                        e.DrawLine(Pens.Red, traceX1, traceY1 + 1, traceX2, traceY2 + 1);
                        e.DrawLine(Pens.Red, traceX1 - 1, traceY1, traceX2 - 1, traceY2);
                        e.DrawLine(Pens.Red, traceX1, traceY1 - 1, traceX2, traceY2 - 1);
                    }
                }

                //if wiring block includes outdoor unit control wires
                bool wiringBlockIsOfOUType = false;

                // The flag is reset for each block and set from ouWiringBlock before it is read,
                // so every wire of a block uses the same style.
                for (int g = 0; g < aWB.paintControlWires.Count; g++)
                {
                    TControlWire wire2 = (TControlWire)aWB.paintControlWires[g];

                    float fX1, fY1, fX2, fY2;

                    fX1 = wire2.wireStart.X * (GRID_SPACE_X * Zoom.Zoom) -
                          Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    fY1 = wire2.wireStart.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                          Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                    fX2 = wire2.wireEnd.X * (GRID_SPACE_X * Zoom.Zoom) -
                          Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    fY2 = wire2.wireEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                          Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                    if (aWB.ouWiringBlock == true)
                    {
                        wiringBlockIsOfOUType = true;
                    }

                    // Only the selected block's wires are drawn red. Other blocks fall through to
                    // the same outdoor-unit or standard styling that is used when nothing is
                    // selected.
                    if (SelectedWiringBlock != null)
                    {
                        if (aWB == SelectedWiringBlock)
                        {
                            //highlight this wire
                            e.DrawLine(Pens.Red, fX1, fY1, fX2, fY2);
                            e.DrawLine(Pens.Red, fX1 + 1, fY1, fX2 + 1, fY2);
                            e.DrawLine(Pens.Red, fX1, fY1 + 1, fX2, fY2 + 1);
                            e.DrawLine(Pens.Red, fX1 - 1, fY1, fX2 - 1, fY2);
                            e.DrawLine(Pens.Red, fX1, fY1 - 1, fX2, fY2 - 1);
                        }
                        else if (wiringBlockIsOfOUType)
                        {
                            // The outdoor-unit wire is drawn twice along the same path, first with
                            // ou_wirePen and then with ou_wirePenPass2 over it, giving a two-tone
                            // line.
                            e.DrawLine(ou_wirePen, fX1, fY1, fX2, fY2);
                            e.DrawLine(ou_wirePenPass2, fX1, fY1, fX2, fY2);
                        }
                        else
                        {
                            // Standard wires likewise get WirePen first, then a one-pixel dark
                            // green line on top.
                            e.DrawLine(WirePen, fX1, fY1, fX2, fY2);
                            e.DrawLine(Pens.DarkGreen, fX1, fY1, fX2, fY2);
                        }
                    }
                    else if (wiringBlockIsOfOUType)
                    {
                        e.DrawLine(ou_wirePen, fX1, fY1, fX2, fY2);
                        e.DrawLine(ou_wirePenPass2, fX1, fY1, fX2, fY2);
                    }
                    else
                    {
                        e.DrawLine(WirePen, fX1, fY1, fX2, fY2);
                        e.DrawLine(Pens.DarkGreen, fX1, fY1, fX2, fY2);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the width of the shared pensize pen from the pipe's liquid size and returns that
        /// same instance, so the caller's colour change lasts until the next call. The size is
        /// looked up through the pipe's 3-way status taken from the canvas's System, not from the
        /// systemIs3Way argument.
        /// </summary>
        private Pen GetPipePenSize(TPipe pipe, bool systemIs3Way)
        {
            var is3Way = this.System.isPipe3Way(pipe);
            TSPipeSize pipeSize = sa.TALVATOData.getPipeSizeFromID(
                Convert.ToInt32(pipe.pipeSizeID), is3Way);


            // If the pipe's size ID matches no entry, a 1-pixel line is used.
            if (pipeSize == null)
            {
                pensize.Width = 1;
            }
            else
            {
                // A liquid size under 10 gives width 1, and a size from just above 10 to under 20
                // gives width 2. Every other size, including exactly 10, falls through to width 3.
                if (pipeSize.liquid < 10)
                {
                    //main riser
                    pensize.Width = 1;
                }
                else if (pipeSize.liquid < 20 && pipeSize.liquid > 10)
                {
                    //nested
                    pensize.Width = 2;
                }
                else
                {
                    //VRF pipe
                    pensize.Width = 3;
                }
            }

            return pensize;
        }

        /// <summary>
        /// Draws every project controller whose systemRef is this canvas's System, with its
        /// optional schedule controller and a text label. Controllers of other systems, or with no
        /// system, are skipped.
        /// </summary>
        private void PaintSystemControllers(Graphics e)
        {

            for (int j = 0; j < this.System.project.projectControllers.Count; j++)
            {
                TSystemController tsc = (TSystemController)this.System.project.projectControllers[j];

                if (tsc.systemRef != null)
                {
                    if (tsc.systemRef == this.System)
                    {
                        //DRAW SYSTEM CONTROLLER

                        Bitmap img = TImages.GetControllerImageThumbnail(Zoom, tsc.SCtype);
                        // controller_x and controller_y are the centre of the controller's grid
                        // cell, the cell's origin plus half a cell in each direction.
                        float controller_x = tsc.x * (GRID_SPACE_X * Zoom.Zoom) +
                               (GRID_SPACE_X * Zoom.Zoom) / 2 + MarginBuffer - HorizontalScroll.Value;
                        float controller_y = tsc.y * (GRID_SPACE_Y * Zoom.Zoom) +
                                 (GRID_SPACE_Y * Zoom.Zoom) / 2 + MarginBuffer - VerticalScroll.Value;

                        // The image is drawn at a quarter of its bitmap size, so one eighth of the
                        // bitmap is half the drawn size, and subtracting it centres the image on
                        // the cell. A 64-pixel bitmap is drawn 16 wide, starting 8 pixels left of
                        // centre.
                        float controller_x_middle = tsc.x * (GRID_SPACE_X * Zoom.Zoom) +
                               (GRID_SPACE_X * Zoom.Zoom) / 2 - (img.Width / 8) + MarginBuffer - HorizontalScroll.Value;
                        float controller_y_middle = tsc.y * (GRID_SPACE_Y * Zoom.Zoom) +
                                 (GRID_SPACE_Y * Zoom.Zoom) / 2 - (img.Height / 8) + MarginBuffer - VerticalScroll.Value;

                        if (tsc.schedualControl != null)
                        {
                            Bitmap schedImg = TImages.GetControllerImageThumbnail(Zoom, tsc.schedualControl.SCtype);

                            // The connector to the schedule controller runs 0.4 zoom units left
                            // from the cell centre, then 0.4 down. The schedule image is placed at
                            // that corner, 0.3 units below the controller image's top.
                            e.DrawLine(SystemControllerPen, new PointF(controller_x, controller_y),
                                new PointF(controller_x - 0.4f * Zoom.Zoom, controller_y));

                            e.DrawLine(SystemControllerPen,
                                new PointF(controller_x - 0.4f * Zoom.Zoom, controller_y),
                                new PointF(controller_x - 0.4f * Zoom.Zoom, controller_y + 0.4f * Zoom.Zoom));


                            // The schedule image is scaled to a quarter of its bitmap size, like
                            // the main controller image.
                            e.DrawImage(schedImg
                                , new RectangleF(controller_x_middle - 0.4f * Zoom.Zoom
                                                 , controller_y_middle + 0.3f * Zoom.Zoom
                                                 , schedImg.Width / 4
                                                 , schedImg.Height / 4));

                            //DRAW SCHEDULE CONTROLLER TEXT
                            e.DrawString(sa.translator.getString(512),
                                IUModelItalic,
                                Brushes.DarkGray,
                                new PointF((tsc.x + 0.25f) * (GRID_SPACE_X * Zoom.Zoom)
                                           - HorizontalScroll.Value + MarginBuffer,

                                    controller_y_middle + 0.3f * Zoom.Zoom
                                ));
                        }


                        // The main controller image is drawn after the schedule connector, so it
                        // covers where the connector leaves the cell centre.
                        e.DrawImage(img
                            , new RectangleF(controller_x_middle, controller_y_middle
                                             , img.Width / 4, img.Height / 4));

                        // Controller type 9 gets a fixed label from CompanyRelatedConstants,
                        // raised 0.1 zoom units. Other types use the translated system controller
                        // text.
                        if (tsc.SCtype == 9)
                        {
                            //DRAW SYSTEM CONTROLLER TEXT
                            e.DrawString(CompanyRelatedConstants.contSHA_KL4UGB, IUModelItalic, Brushes.DarkGray,
                                new PointF(controller_x + 0.13f * Zoom.Zoom, controller_y_middle - 0.1f * Zoom.Zoom));
                        }
                        else
                        {
                            //DRAW SYSTEM CONTROLLER TEXT
                            e.DrawString(sa.txt.System__Controller, IUModelItalic, Brushes.DarkGray,
                                new PointF(controller_x + 0.13f * Zoom.Zoom, controller_y_middle));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints the pipework in layers. Stand-alone pipe lines come first, then shaded backdrops
        /// behind main risers, then every pipe line with its size-based pen and valve icons, then
        /// the selected pipe or clicked line in the selection colour, and finally the multi-copied
        /// unit lines. Drawing order decides what covers what.
        /// </summary>
        private void PaintPipeWork(Graphics e, TSystem _System)
        {
            bool three = _System.threePipe;
            bool isPAC = this.System.isPAC(sa.TALVATOData);


            //TEST CODE ONLY   
            debug.frmDebugPaintPipes(_System.Pipes);

            // Lines in PipeLines that are not yet part of a pipe are drawn thin in the two-pipe
            // colour. Lines already added to a pipe are drawn later through their owning pipe.
            for (int b1 = 0; b1 < _System.PipeLines.Count; b1++)
            {
                if (_System.PipeLines[b1] is TPipeLine)
                {
                    TPipeLine p22 = (TPipeLine)_System.PipeLines[b1];

                    if (p22.addedToPipe == true)
                    {
                        ;
                    }
                    else
                    {
                        float spx = p22.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) -
                            Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float spy = p22.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                            Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                        float epx = p22.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) -
                            Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float epy = p22.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                            Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                        Pen uncompletedP22PipePen = TIndicationSettings.GetPen(TIndicationSettings.TwoPipeColor);
                        e.DrawLine(uncompletedP22PipePen, spx, spy, epx, epy);
                    }
                }
            }

            // Backdrops are painted before the pipe lines so the coloured bands sit behind the
            // pipes drawn in the next loop.
            foreach (TPipe msp in System.Pipes)
            {
                if (msp.isDownstreamOfHeader == false)
                {
                    if (msp.mainRiser == true)
                    {
                        for (int b = 0; b < msp.PipeLines.Count; b++)
                        {
                            TPipeLine backdrop = (TPipeLine)msp.PipeLines[b];
                            float spx, spy, epx, epy;

                            spx = backdrop.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) -
                                  Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                            spy = backdrop.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                  Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                            epx = backdrop.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) -
                                  Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                            epy = backdrop.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                  Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                            // The shared pen is fetched only for its width here, which sets how
                            // wide the backdrop band is.
                            Pen backdropPen = GetPipePenSize(msp, three);


                            //DRAW 3 PIPE SYSTEM
                            backdropPen.Color = System.threePipe
                                                    ? TIndicationSettings.ThreePipeColor
                                                    : TIndicationSettings.TwoPipeColor;

                            // A vertical segment gets a band 3w+2 pixels wide starting 2w left of
                            // the line, where w is the pen width. For w=3 the band runs from 6
                            // pixels left to 5 pixels right of the line. The y range is ordered so
                            // the height is never negative.
                            if (spx == epx)
                            {
                                float riserLineWidth = backdropPen.Width;

                                RectangleF r = new RectangleF();

                                if (spy > epy)
                                {
                                    r = new RectangleF(
                                        spx - (riserLineWidth * 2),
                                        epy,
                                        (riserLineWidth * 3) + 2,
                                        spy - epy);
                                }
                                else
                                {
                                    r = new RectangleF(
                                        spx - (riserLineWidth * 2),
                                        spy,
                                        (riserLineWidth * 3) + 2,
                                        epy - spy);
                                }

                                // PAC systems get no backdrop. fsMulti systems are shaded light
                                // sea green, and others light sky blue.
                                if (!isPAC)
                                    e.FillRectangle(_System.fsMulti ? Brushes.LightSeaGreen : Brushes.LightSkyBlue, r);
                            }
                            else if (spy == epy)
                            {
                                int riserLineWidth = Convert.ToInt32(backdropPen.Width);

                                RectangleF r = new RectangleF();

                                if (spx > epx)
                                {
                                    r = new RectangleF(epx, spy - (riserLineWidth * 2), spx - epx, (riserLineWidth * 3) + 2);
                                }
                                else
                                {
                                    r = new RectangleF(spx, spy - (riserLineWidth * 2), epx - spx, (riserLineWidth * 3) + 2);
                                }


                                if (!isPAC)
                                    e.FillRectangle(_System.fsMulti ? Brushes.LightSeaGreen : Brushes.LightSkyBlue, r);
                            }
                        }
                    }
                }
            }

            foreach (TPipe mpipe in System.Pipes)
            {
                // Pipes downstream of a header are drawn here only when they are also downstream
                // of an SVK. Other header-fed pipes are skipped.
                if (mpipe.isDownstreamOfHeader == false || mpipe.downStreamOfSVK)
                {
                    for (int h = 0; h < mpipe.PipeLines.Count; h++)
                    {
                        TPipeLine p2 = (TPipeLine)mpipe.PipeLines[h];
                        float xx1 = p2.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) -
                                    Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float yy1 = p2.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                    Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                        float xx2 = p2.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) -
                                    Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float yy2 = p2.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) -
                                    Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                        Pen p23 = GetPipePenSize(mpipe, three);

                        // The three-pipe colour is used only when the system is three-pipe and the
                        // pipe itself is 3-way. Every other pipe uses the two-pipe colour.
                        if (three)
                        {
                            if (this.System.isPipe3Way(mpipe))
                            {
                                p23.Color = TIndicationSettings.ThreePipeColor;
                            }
                            else
                            {
                                p23.Color = TIndicationSettings.TwoPipeColor;
                            }
                        }
                        else
                        {
                            p23.Color = TIndicationSettings.TwoPipeColor;
                        }

                        // Zero-length pipes switch to the highlight colour at width 2 when
                        // highlighting is on. The next GetPipePenSize call resets the width.
                        if (System.HighlightZeroLengthPipes)
                        {
                            if (mpipe.pipeLength == 0)
                            {
                                p23.Color = TIndicationSettings.HighlightZeroLengthPipeColor;
                                p23.Width = 2; //make them stand out so it can be more easily seen

                            }
                        }

                        e.DrawLine(p23, xx1, yy1, xx2, yy2);


                        //PAINT THE BALL VALVE
                        int ballAndArrowX1 = 0;
                        int ballAndArrowY1 = 0;
                        int imageHeight2;
                        Bitmap img;

                        // On a vertical line the valve image is centred on the segment's midpoint,
                        // whichever end is higher. From y 100 to 180 with a 20-pixel image, the
                        // image top is at 100+40-10 = 130.
                        if (xx1 == xx2)
                        {
                            img = TImages.ball_diag_thumb;

                            if (yy2 > yy1)
                            {
                                imageHeight2 = Convert.ToInt32(yy2 - yy1);
                                ballAndArrowY1 = Convert.ToInt32(yy1 + imageHeight2 / 2 - img.Height / 2);
                            }
                            else
                            {
                                imageHeight2 = Convert.ToInt32(yy1 - yy2);
                                ballAndArrowY1 = Convert.ToInt32(yy2 + imageHeight2 / 2 - img.Height / 2);
                            }

                            ballAndArrowX1 = Convert.ToInt32(xx1);
                        }
                        else
                        {
                            int imageWidth2;
                            if (xx2 > xx1)
                            {
                                imageWidth2 = Convert.ToInt32(xx2 - xx1);
                                ballAndArrowX1 = Convert.ToInt32(xx1 + imageWidth2 / 4);
                            }
                            else
                            {
                                imageWidth2 = Convert.ToInt32(xx1 - xx2);
                                ballAndArrowX1 = Convert.ToInt32(xx2 + imageWidth2 / 4);
                            }

                            img = TImages.ball_diag_thumb_horz;
                            ballAndArrowY1 = Convert.ToInt32(yy1 - img.Height / 2);
                        }

                        if (h == 0)
                        {
                            var szBallValveCode = string.Empty;
                            if (mpipe.liquidUpsized)
                            {
                                szBallValveCode = $"{szBallValveCode}{sa.translator.getString(755)}"; // Picsize change L
                            }

                            if (mpipe.suctionDischargeUpsized)
                            {
                                szBallValveCode = $"{szBallValveCode} {sa.translator.getString(756)}"; // Picsize change S
                            }
                        }

                        // A ball valve alone is drawn on the line. With both a ball and a rap
                        // valve, the ball image is lifted its own height plus 2 pixels above that
                        // spot. A rap valve alone draws nothing here.
                        if (((TImageObject)p2).ball_valve == true && p2.rap_valve == false)
                        {
                            // Subtracting half the width centres the image on ballAndArrowX1.
                            e.DrawImage(img,
                                new RectangleF(
                                    ballAndArrowX1 - img.Width / 2,
                                    ballAndArrowY1,
                                    img.Width,
                                    img.Height)
                            );
                        }
                        else if (p2.rap_valve == true || ((TImageObject)p2).ball_valve == true)
                        {
                            if (p2.rap_valve == true && ((TImageObject)p2).ball_valve == true)
                            {
                                e.DrawImage(img,
                                    new RectangleF(
                                        ballAndArrowX1 - img.Width / 2,
                                        ballAndArrowY1 - (img.Height + 2),
                                        img.Width,
                                        img.Height)
                                );
                            }
                        }
                    }
                }
            }

            // The selection pen's colour and width are reset on every paint, so any other change
            // to PipePen lasts only until the next paint.
            PipePen.Color = TIndicationSettings.PipeSelectionColour;
            PipePen.Width = 2;

            // A selected pipe has all its lines outlined. Only when no pipe is selected is the
            // single clicked line outlined.
            if (SelectedPipe != null)
            {
                for (int j = 0; j < SelectedPipe.PipeLines.Count; j++)
                {
                    TPipeLine p4 = (TPipeLine)SelectedPipe.PipeLines[j];

                    float x1 = p4.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    float y1 = p4.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                    float x2 = p4.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    float y2 = p4.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                    e.DrawLine(PipePen, x1, y1, x2, y2);
                }
            }
            else if (pipeClickOn != null)
            {
                float x1 = pipeClickOn.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                float y1 = pipeClickOn.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                float x2 = pipeClickOn.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                float y2 = pipeClickOn.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                e.DrawLine(PipePen, x1, y1, x2, y2);
            }

            // Multi-copied unit lines are painted last, above all the pipework.
            PaintUnitsMultiCopiedPipeLines(e);
        }

    }
}
