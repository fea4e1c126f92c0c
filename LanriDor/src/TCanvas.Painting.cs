/*
 * Repaints the whole layout canvas whenever Windows Forms asks for it, drawing layers in a fixed
 * order so that later layers cover earlier ones. The order is: selection boxes, grids, system
 * boundary, hotspot overlay, the pipe or wire network for the current input mode, indoor units
 * with their labels and controllers, solenoid valves, pipe labels, S-net, outdoor units, copy
 * preview, RAP valves, the search highlight, branch markers, the input arrow, and free text.
 * Almost every position is converted the same way: a grid coordinate is multiplied by the grid
 * step times Zoom.Zoom, the scroll value is subtracted, and MarginBuffer is added. SelectHotspots
 * is shared with other code: it is trimmed back to predrawHotspotCount and then refilled with one
 * area per drawn indoor and outdoor thumbnail, so hit areas follow what was last painted. Text
 * items also get their measured size written back during painting.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Resources;
using Vrf;
using Vrf.Dxf;

using LanriDor.Classes.enums;
using LanriDor.Components;
using Rectangle = System.Drawing.Rectangle;



namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {


        /// <summary>
        /// All drawing happens on canvas OnPaint method, which is an overriden method supplied by the framework
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // start off with a clear background
            e.Graphics.Clear(Color.White);

            //faster, but lower quality drawing
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;


            // Shared counters and scratch variables, reused by the selection, grid, hotspot and
            // drawing-object loops below.
            int i, j;
            TImageObject img;
            PointF pos;

            //paint selection rects
            TMultiSelectionObject mImg;
            // Selection boxes are painted before the grid and everything else, so every later
            // layer is drawn over them. Each entry's indoorObject supplies the grid position
            // passed to PaintSelectionBox.
            for (i = 0; i < this.MultiSelectionList.Count; i++)
            {
                // The cast requires every entry in MultiSelectionList to be a
                // TMultiSelectionObject; any other type throws InvalidCastException and stops the
                // paint.
                mImg = (TMultiSelectionObject)this.MultiSelectionList[i];


                img = mImg.indoorObject;
                pos = new PointF(img.XPos, img.YPos);

                    //normal selection
                    PaintSelectionBox(e.Graphics, pos, 1);

                    // Style 1 is always drawn first, and style 2 is painted on top of it at the
                    // same position only for entries whose allowCopy is false.
                    if (!mImg.allowCopy) //then needs some overlay showing the problem
                    {
                        PaintSelectionBox(e.Graphics, pos, 2);
                    }

            }



            //paint pixel copy selections
            if (this.MultiSelectionCopyList.Count > 0)
            {
                // Pixel-copy selections follow the same two-pass rule as the main selection list:
                // style 1 for every entry, and style 2 on top when allowCopy is false.
                TMultiSelectionObject mpImg;
                for (i = 0; i < this.MultiSelectionCopyList.Count; i++)
                {
                    mpImg = (TMultiSelectionObject)this.MultiSelectionCopyList[i];


                    img = mpImg.indoorObject;
                    pos = new PointF(img.XPos, img.YPos);

                    //normal selection
                    PaintSelectionBox(e.Graphics, pos, 1);

                    if (!mpImg.allowCopy) //then needs some overlay showing the problem
                    {
                        PaintSelectionBox(e.Graphics, pos, 2);
                    }

                }
            }

            //paint the grids
            if (this._DrawGrid)
            {

                // The mini grid steps by _miniGridSpaceX and _miniGridSpaceY pixels, which are not
                // scaled by Zoom. Lines start at MarginBuffer in scrolled-content coordinates, and
                // each line is shifted back by the scroll value so that it moves with the content.
                if (this._DrawMiniGrid)
                {
                    for (i = MarginBuffer; i < this.DisplayRectangle.Width; i += this._miniGridSpaceX)
                    {
                        // Each vertical mini line runs from MarginBuffer down to the display
                        // height at content x = i, drawn at i minus HorizontalScroll.Value. For
                        // example, i = 50 with a scroll of 30 is drawn at pixel 20.
                        e.Graphics.DrawLine(MiniGridPen, new PointF(i - this.HorizontalScroll.Value, MarginBuffer), new PointF(i - this.HorizontalScroll.Value, this.DisplayRectangle.Height));
                    }
                    for (j = MarginBuffer; j < this.DisplayRectangle.Height; j += this._miniGridSpaceY)
                    {
                        e.Graphics.DrawLine(MiniGridPen, new PointF(MarginBuffer, j - this.VerticalScroll.Value), new PointF(this.DisplayRectangle.Width, j - this.VerticalScroll.Value));
                    }
                }
                //draw the grids

                for (float gridX = MarginBuffer; gridX < this.DisplayRectangle.Width; gridX += this.GRID_SPACE_X * Zoom.Zoom)
                {
                    // Main grid lines step by GRID_SPACE_X * Zoom.Zoom, so they follow zoom. For
                    // example, with a step of 80 at zoom 1.5 and MarginBuffer 20, lines fall at
                    // content x 20, 140, 260 and so on. Each line runs down to the control's
                    // Height.
                    e.Graphics.DrawLine(GridPen, new PointF((gridX - this.HorizontalScroll.Value), MarginBuffer), new PointF((gridX - this.HorizontalScroll.Value), this.Height));
                }
               
                for (float gridY = MarginBuffer; gridY < this.DisplayRectangle.Height; gridY += this.GRID_SPACE_Y * Zoom.Zoom)
                {
                    // Horizontal main lines step by GRID_SPACE_Y * Zoom.Zoom and extend across to
                    // the control's Width, with the vertical scroll subtracted from each y.
                    e.Graphics.DrawLine(GridPen, new PointF(MarginBuffer, gridY - this.VerticalScroll.Value), new PointF(this.Width, gridY - this.VerticalScroll.Value));
                }
            }


            //draw the boundary
            PaintSystemBoundry(e.Graphics);


            //draw the green stuff if its needed
            if (this._GreenOverlay && (this.System.paintSystemBOundry))
            {
                //overlay the green stuff
                for (i = 0; i < SelectHotspots.Count; i++)
                {
                    // This loop sees SelectHotspots as the previous paint left it, because the
                    // trim and re-adding happen later in this method. Area positions are stored
                    // with the scroll already added, so the scroll is subtracted again here; areas
                    // whose visible flag is false are skipped.
                    TSelectArea area = (TSelectArea)SelectHotspots[i];
                    if (area.visible)
                    {
                        e.Graphics.DrawRectangle(OverLayPen, area.XPos - this.HorizontalScroll.Value, area.YPos - this.VerticalScroll.Value, area.Width, area.Height);
                    }
                }

                //draw current highlight hotspot
                if (this.currentHotspot != null)
                {
                    // The current hotspot is marked with an 8-pixel square centred on its grid
                    // point. For example, realX 3.5 with a step of 80, zoom 1, no scroll and
                    // MarginBuffer 20 gives a centre at x 300, so the square spans x 296 to 304.
                    int hotSpotHighLightSquare = 8;
                    // OverLayPen is shared with the area outlines drawn just above, so its width
                    // is raised only for this square and set back to 1 right after.
                    OverLayPen.Width = 2.0f;
                    e.Graphics.DrawRectangle(OverLayPen, this.currentHotspot.realX * GRID_SPACE_X * Zoom.Zoom - this.HorizontalScroll.Value + MarginBuffer - (float)hotSpotHighLightSquare / 2.0f, this.currentHotspot.realY * GRID_SPACE_Y * Zoom.Zoom - this.VerticalScroll.Value + MarginBuffer - (float)hotSpotHighLightSquare / 2.0f, hotSpotHighLightSquare, hotSpotHighLightSquare);
                    OverLayPen.Width = 1.0f;
                }

            }



            //wiring a pipe work
            if (this.currInputMode == InputMode.PipeWork || this.currInputMode == InputMode.Export)
            {
                // The pipe network and ball valves are drawn before the indoor thumbnails, so
                // thumbnails and labels are painted over pipe ends. Export mode draws the same
                // pipe layer as PipeWork mode.
                PaintPipeWork(e.Graphics, this.System);
                PaintBallValves(e.Graphics);
            }
            //wiring a control wire
            else if (this.currInputMode == InputMode.ControlWire)
            {
                // In control-wire mode the wires and system controllers are drawn instead of
                // pipes; any other mode draws neither.
                PaintControlWires(e.Graphics, this.System);
                PaintSystemControllers(e.Graphics);
            }

            //remove any predrawn hotspots
            if (this.SelectHotspots.Count > this.predrawHotspotCount) this.SelectHotspots.RemoveRange(this.predrawHotspotCount, SelectHotspots.Count - this.predrawHotspotCount);


            //paint the indooor
            for (i = 0; i < this.System.DrawingObjects.Count; i++)
            {
                // Every DrawingObjects entry must be a TImageObject. Only TIndoor and TSolenoid
                // entries draw anything in this loop; other types fall through both branches.
                img = (TImageObject)((TImageObject)this.System.DrawingObjects[i]);

                if (img is TIndoor)
                {
                    TIndoor indoor = (TIndoor)img;

                    // If the indoor has no image, the extension box, thumbnail and PipeEntry
                    // hotspot further down are all skipped, but the text labels and controller
                    // drawing still run.
                    Bitmap indoorThumbnail = indoor.IndoorDataObject.IndoorImage;

                    if (this.currInputMode == InputMode.PipeWork)
                    {
                        // Xpos is the pixel centre of the column the unit sits in; the fractional
                        // part of XPos is dropped. For example, XPos 3.7 with a step of 80, zoom
                        // 1, no scroll and MarginBuffer 20 gives (3 + 0.5) * 80 + 20 = 300.
                        int Xpos = Convert.ToInt32((Math.Truncate((double)indoor.XPos) + 0.5) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer);
                        // Ypos uses the same column-centre rule on the row, so all labels for the
                        // unit are laid out relative to the middle of its grid cell.
                        int Ypos = Convert.ToInt32((Math.Truncate((double)indoor.YPos) + 0.5) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer);

                        //draw indicators for 3pipe on indoor 
                        if (this.System.threePipe && (((TImageObject)indoor).parentObject != null) && !((TImageObject)indoor).parentObject.downStreamOfSVK)
                        {
                            // Three-pipe units whose parent is not downstream of an SVK get two
                            // translated labels: one a line above Ypos and one at Ypos.
                            // Convert.ToInt32 rounds Truncate(XPos) + 0.1 back to the whole
                            // column, so for XPos 3.7 the labels start at 3 * step, the cell's
                            // left edge.
                            e.Graphics.DrawString(sa.translateString(202), IUModel, Brushes.Blue, new PointF(Convert.ToInt32(Math.Truncate((double)indoor.XPos) + 0.1) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                      Ypos - Convert.ToInt32(e.Graphics.MeasureString("X", IUModel).Height)));
                            //INDICATE ALSO THAT CONNECTION TO THIS IS THE 2 PIPE CONNECTION
                            e.Graphics.DrawString(sa.translateString(28), IUModel, Brushes.Blue, new PointF(Convert.ToInt32(Math.Truncate((double)indoor.XPos) + 0.1) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer, Ypos));

                        }

                        // When pipeAboveIndoor is set, the label stack (model, value, room) starts
                        // just below the cell centre. Otherwise the else branch starts it above
                        // the centre.
                        if (indoor.pipeAboveIndoor)
                        {
                            // The stack starts an eighth of a cell below the centre; for example,
                            // a step of 80 at zoom 1 moves it 10 pixels down from Ypos.
                            int yOffset = Ypos + Convert.ToInt32(this.GRID_SPACE_Y * this.Zoom.Zoom * 0.125f);

                            e.Graphics.DrawString(indoor.IndoorDataObject.model, this.IUModel, Brushes.Black,
                                   new PointF(Xpos - e.Graphics.MeasureString(indoor.IndoorDataObject.model, this.IUModel).Width / 2, yOffset ));

                            // Rows are spaced at 85% of the height of "X" in IUModel, which packs
                            // the value row closer to the model name than a full line height
                            // would.
                            int offSetHeightFromText = Convert.ToInt32(yOffset + e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f);
                            
                            // Only one capacity row is shown, chosen in this order: distributed
                            // cooling (also forced by coolingOnly), distributed heating, corrected
                            // cooling, corrected heating. If none of the flags is set, no value
                            // row is drawn.
                            if (this.System.showDistributedCoolingValues || this.System.coolingOnly)
                            {

                                // "#0.00" always gives at least one integer digit and two
                                // decimals. For example, 3.456 becomes "3.46kW" and 0.5 becomes
                                // "0.50kW".
                                string columnText = indoor.distributedCooling.ToString("#0.00") + "kW";
                                // Subtracting half the measured width centres the value on the
                                // column centre Xpos.
                                int chamberX = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Blue,
                                   new PointF(chamberX, offSetHeightFromText));

                                // Units with offCoilTemperatureControl get a red line under the
                                // value text. The line sits one more 85%-row below the value and
                                // spans the measured width of the string.
                                if (indoor.offCoilTemperatureControl)
                                {
                                    //red underline
                                    e.Graphics.DrawLine(Pens.Red, new Point(chamberX, offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)), new Point(chamberX + Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width), offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)));
                                }


                            } else if (this.System.showDistributedHeatingValues)
                            {
                                // Heating is never shown for cooling-only systems. It is also
                                // hidden for three-pipe units whose parent is not downstream of an
                                // SVK, which are the same units that receive the labels drawn
                                // above.
                                if (!this.System.coolingOnly)
                                {
                                    bool showHeatingValues = true;
                                    if (this.System.threePipe && ((TImageObject)(TIndoor)img).parentObject != null && !((TImageObject)(TIndoor)img).parentObject.downStreamOfSVK)
                                    {
                                        showHeatingValues = false;
                                    }

                                    if (showHeatingValues)
                                    {
                                        string columnText = indoor.distributedHeating.ToString("#0.00") + "kW";
                                       int character1X = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                        e.Graphics.DrawString(columnText, IUModel, Brushes.Red,
                                               new PointF(character1X, offSetHeightFromText));

                                        
                                    }
                                }
                        }
                            else if (this.System.showCorrectedCoolingValues || this.System.coolingOnly)
                            {
                                // Corrected cooling is reached only when neither distributed flag
                                // is set. It is drawn in blue, with the same red underline rule as
                                // distributed cooling.
                                string columnText = indoor.correctedCooling.ToString("#0.00") + "kW";
                                int character1X = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Blue,
                                new PointF(character1X, offSetHeightFromText));

                                if (indoor.offCoilTemperatureControl)
                                {
                                    //red underline
                                    e.Graphics.DrawLine(Pens.Red, new Point(character1X, offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)), new Point(character1X + Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width), offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)));
                                }

                            }
                            else if (this.System.showCorrectedHeatingValues && !this.System.coolingOnly)
                            {
                                bool showHeatingValues = true;
                                if (this.System.threePipe && ((TImageObject)(TIndoor)img).parentObject != null && !((TImageObject)(TIndoor)img).parentObject.downStreamOfSVK)
                                {
                                    showHeatingValues = false;
                                }

                                if (showHeatingValues)
                                {
                                    // Corrected heating uses the same three-pipe suppression as
                                    // distributed heating and is drawn in red, without an
                                    // underline.
                                    string columnText = indoor.correctedHeating.ToString("#0.00") + "kW";
                                    int character1X = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                    e.Graphics.DrawString(columnText, IUModel, Brushes.Red,
                                           new PointF(character1X, offSetHeightFromText));
                                }
                            }

 
                            // In this layout the room name is placed at a fixed fraction of the
                            // cell, 0.285 of the step below Ypos, rather than being measured from
                            // the label rows above it.
                            if (this.System.paintRoomNames && indoor.roomInfo != null)
                            {
                                //print the room name 
                                e.Graphics.DrawString(indoor.roomInfo.RoomName, IUModel, Brushes.Navy,
                                      new PointF(Xpos - e.Graphics.MeasureString(indoor.roomInfo.RoomName, IUModel).Width / 2, Ypos + 0.285f * GRID_SPACE_Y * Zoom.Zoom));
                            }

                        }
                        else
                        {
                            //draw model name
                            int yOffset = Ypos - Convert.ToInt32(this.GRID_SPACE_Y * this.Zoom.Zoom * 0.375f);
                            // In the default layout the model name starts three eighths of a cell
                            // above the centre. For example, a step of 80 at zoom 1 puts it 30
                            // pixels above Ypos, with the value row 85% of a line below it.
                            e.Graphics.DrawString(indoor.IndoorDataObject.model, IUModel, Brushes.Black,
                                new PointF(Xpos - e.Graphics.MeasureString(indoor.IndoorDataObject.model, IUModel).Width / 2, yOffset));

                            int offSetHeightFromText = Convert.ToInt32(yOffset + e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f);


                            // The same precedence as the pipe-above layout applies here, but the
                            // heating rows in this layout are drawn without the three-pipe
                            // suppression check.
                            if (this.System.showDistributedCoolingValues || this.System.coolingOnly)
                            {
                                string columnText = indoor.distributedCooling.ToString("#0.00") + "kW";
                                int columnX = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Blue,
                                    new PointF(columnX, offSetHeightFromText));

                                if (indoor.offCoilTemperatureControl)
                                {
                                    //red underline
                                    e.Graphics.DrawLine(Pens.Red, new Point(columnX, offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)), new Point(columnX + Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width), offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)));
                                }

                            }
                            else if (this.System.showDistributedHeatingValues)
                            {
                                // Distributed heating is drawn in red with no underline; only the
                                // cooling rows check offCoilTemperatureControl.
                                string columnText = indoor.distributedHeating.ToString("#0.00") + "kW";
                                int columnX = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Red,
                                    new PointF(columnX, offSetHeightFromText));
                            }
                            else if (this.System.showCorrectedCoolingValues || this.System.coolingOnly)
                            {
                                string columnText = indoor.correctedCooling.ToString("#0.00") + "kW";
                                int columnX = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Blue,
                                    new PointF(columnX, offSetHeightFromText));

                                if (indoor.offCoilTemperatureControl)
                                {
                                    //red underline
                                    e.Graphics.DrawLine(Pens.Red, new Point(columnX, offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)), new Point(columnX + Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width), offSetHeightFromText + Convert.ToInt32(e.Graphics.MeasureString("X", this.IUModel).Height * 0.85f)));
                                }
                            }
                            else if (this.System.showCorrectedHeatingValues)
                            {
                                string columnText = indoor.correctedHeating.ToString("#0.00") + "kW";
                                int columnX = Xpos - Convert.ToInt32(e.Graphics.MeasureString(columnText, this.IUModel).Width / 2);
                                e.Graphics.DrawString(columnText, IUModel, Brushes.Red,
                                    new PointF(columnX, offSetHeightFromText));
                            }

                            //Print the room name
                            if (this.System.paintRoomNames && indoor.roomInfo != null)
                            {
                                // The room name sits 1.7 line heights below the model name, which
                                // is two of the 85% rows and so places it under the value row.
                                int rowIndoor1NHeight = Convert.ToInt32(yOffset + e.Graphics.MeasureString("X", this.IUModel).Height * 1.7f);

                                e.Graphics.DrawString(indoor.roomInfo.RoomName, IUModel, Brushes.Navy,
                                      new PointF(Xpos - e.Graphics.MeasureString(indoor.roomInfo.RoomName, IUModel).Width / 2, rowIndoor1NHeight));
                            }
                        }

                    }
                    else if (img is TIndoor)
                    {
                        // Outside PipeWork mode the unit is drawn as a control diagram: model
                        // name, room name, main and sub controllers, accessory symbols and
                        // wiring-group links.
                        TIndoor myIndoor = (TIndoor)img;


                        int Xpos = Convert.ToInt32((Math.Truncate((double)indoor.XPos) + 0.5) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer);

                        // Unlike the PipeWork labels, this y uses the untruncated YPos plus 0.3 of
                        // a cell and does not add MarginBuffer.
                        int modelNameYOffset = Convert.ToInt32((indoor.YPos + 0.3f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value);

                        // The white mask is exactly the measured size of the model name. It blanks
                        // whatever earlier layers, such as the wiring from PaintControlWires, drew
                        // under the text before the name is written.
                        var remoteAreaMask = new Rectangle(Convert.ToInt32(Xpos - e.Graphics.MeasureString(myIndoor.IndoorDataObject.model, IUModel).Width / 2), modelNameYOffset, Convert.ToInt32(e.Graphics.MeasureString(myIndoor.IndoorDataObject.model, IUModel).Width), 
                            Convert.ToInt32(e.Graphics.MeasureString(myIndoor.IndoorDataObject.model, IUModel).Height) );


                        e.Graphics.FillRectangle(Brushes.White, remoteAreaMask);
                        e.Graphics.DrawString(myIndoor.IndoorDataObject.model, IUModel, Brushes.Black,
                            new PointF(Xpos - e.Graphics.MeasureString(myIndoor.IndoorDataObject.model, IUModel).Width / 2, modelNameYOffset));
                        if (this.System.paintRoomNames && indoor.roomInfo != null)
                        {
                            e.Graphics.DrawString(indoor.roomInfo.RoomName, IUModel, Brushes.Navy,
                                  new PointF(Xpos - e.Graphics.MeasureString(indoor.roomInfo.RoomName, IUModel).Width / 2, modelNameYOffset + 0.065f * GRID_SPACE_Y * Zoom.Zoom));
                        }

                        //get top left corner
                        PointF indoorCorner = new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                                                (img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer);

                        // indoorCorner is the cell centre and remoteCorner lies a quarter cell
                        // below it. The controller links and images below are placed between and
                        // around these two points.
                        PointF remoteCorner = new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                                                (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer);

                        //add controllers
                        if (myIndoor.mainController > 0)
                        {
                            // Codes 3, 11 and the value of MOUSE_PROPPER_DRAG_PIXELS are drawn
                            // with drawWirelessLine between the two points. All other positive
                            // codes get a solid line with two short tick marks.
                            if (myIndoor.mainController == 3 || myIndoor.mainController == MOUSE_PROPPER_DRAG_PIXELS || myIndoor.mainController == 11)
                            {
                                Point localIndoorPoint = new Point(Convert.ToInt32(indoorCorner.X), Convert.ToInt32(indoorCorner.Y));
                                Point localRemotePoint = new Point(Convert.ToInt32(remoteCorner.X), Convert.ToInt32(remoteCorner.Y));

                                drawWirelessLine(localRemotePoint, localIndoorPoint, e);
                            }
                            else
                            {
                                // Each tick is a short slanted stroke centred stubHeight above
                                // remoteCorner. For example, with a step of 80 at zoom 1 it is 4
                                // pixels wide and rises 3.2 pixels; note that the horizontal
                                // half-width uses GRID_SPACE_X while the other two sizes use
                                // GRID_SPACE_Y.
                                float verticleOffset = 0.025f * this.GRID_SPACE_X * Zoom.Zoom;
                                float stubHeight = 0.125f * this.GRID_SPACE_Y * Zoom.Zoom;
                                float minorVerticleOffset = 0.02f * this.GRID_SPACE_Y * Zoom.Zoom;

                                //double vertical line
                                for (int q = 0; q <= 1; q++)
                                {
                                    e.Graphics.DrawLine(WirePen_Solid, new PointF((indoorCorner.X - verticleOffset), (indoorCorner.Y + (remoteCorner.Y - indoorCorner.Y - stubHeight + minorVerticleOffset))),
                                                               new PointF(indoorCorner.X + verticleOffset, (indoorCorner.Y + (remoteCorner.Y - indoorCorner.Y - stubHeight - minorVerticleOffset))));
                                    // Reducing stubHeight moves the second tick 0.03 of a cell
                                    // lower. With a step of 80 the ticks are centred 10 and 7.6
                                    // pixels above remoteCorner.
                                    stubHeight -= 0.03f * this.GRID_SPACE_Y * Zoom.Zoom;
                                }
                                //vertical line
                                e.Graphics.DrawLine(WirePen_Solid, indoorCorner, remoteCorner);
                            }

                            // All controller images are centred on the column using the width of
                            // indoor_remote_thumb and are drawn at that image's size, whichever
                            // picture is chosen.
                            int remoteImageX = Convert.ToInt32((Math.Truncate((double)indoor.XPos) + 0.5) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer - TImages.indoor_remote_thumb.Width / 2);
                            // Code 1, 2, the wireless group, and 8 each select a picture. Any
                            // other positive code gets the connecting line but no image.
                            if (myIndoor.mainController == 1)
                            {
                                e.Graphics.DrawImage(TImages.indoor_remote_thumb, remoteImageX, (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.mainController == 2)
                            {
                                e.Graphics.DrawImage(TImages.controller_Simple_thumb, remoteImageX, (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.mainController == 3 || myIndoor.mainController == MOUSE_PROPPER_DRAG_PIXELS || myIndoor.mainController == 11)
                            {
                                e.Graphics.DrawImage(TImages.controller_wireless_thumb, remoteImageX, (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.mainController == 8)
                            {
                                e.Graphics.DrawImage(TImages.controller_seriPara_thumb, remoteImageX, (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                        }

                        //add sub controller
                        if (myIndoor.mainController > 0 && myIndoor.subController > 0)
                        {
                            // A sub controller is drawn only when a main controller is present. It
                            // sits 0.1 of a cell to the right, and its image is 0.1 of a cell
                            // lower than the main one so that the two do not coincide.
                            if (myIndoor.subController == 3 || myIndoor.subController == MOUSE_PROPPER_DRAG_PIXELS || myIndoor.subController == 11)
                            {
                                Point localIndoorPoint_Slave = new Point(Convert.ToInt32(indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom)), Convert.ToInt32(indoorCorner.Y));
                                Point localRemotePoint_Slave = new Point(Convert.ToInt32(remoteCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom)), Convert.ToInt32(remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom)));

                                drawWirelessLine(localRemotePoint_Slave, localIndoorPoint_Slave, e);
                            }
                            else
                            {
                                // The wired sub-controller link is an L shape: a horizontal step
                                // right at 0.05 of a cell above remoteCorner, then a drop to the
                                // top of the sub-controller image.
                                e.Graphics.DrawLine(WirePen_Solid, new PointF(indoorCorner.X, remoteCorner.Y - 0.05f * (GRID_SPACE_Y * Zoom.Zoom)),
                                               new PointF(indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom), remoteCorner.Y - 0.05f * (GRID_SPACE_Y * Zoom.Zoom)));
                                e.Graphics.DrawLine(WirePen_Solid, new PointF(indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom), remoteCorner.Y - 0.05f * (GRID_SPACE_Y * Zoom.Zoom)),
                                               new PointF(indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom), remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom)));
                            }

                            // Sub-controller images follow the same code-to-picture mapping and
                            // the same fixed size as the main controller. Unmatched codes draw no
                            // image.
                            if (myIndoor.subController == 1)
                            {
                                e.Graphics.DrawImage(TImages.indoor_remote_thumb, indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom) - TImages.indoor_remote_thumb.Width / 2, remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom), TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.subController == 2)
                            {
                                e.Graphics.DrawImage(TImages.controller_Simple_thumb, indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom) - TImages.indoor_remote_thumb.Width / 2, remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom), TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.subController == 3 || myIndoor.subController == MOUSE_PROPPER_DRAG_PIXELS || myIndoor.subController == 11)
                            {
                                e.Graphics.DrawImage(TImages.controller_wireless_thumb, indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom) - TImages.indoor_remote_thumb.Width / 2, remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom), TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                            else if (myIndoor.subController == 8)
                            {
                                e.Graphics.DrawImage(TImages.controller_seriPara_thumb, indoorCorner.X + 0.1f * (GRID_SPACE_X * Zoom.Zoom) - TImages.indoor_remote_thumb.Width / 2, remoteCorner.Y + 0.1f * (GRID_SPACE_Y * Zoom.Zoom), TImages.indoor_remote_thumb.Width, TImages.indoor_remote_thumb.Height);
                            }
                        }

                        //t10s
                        if (myIndoor.T10)
                        {
                                //inside t10 vertical
                                e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                    (img.YPos + 0.4f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                     new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                                (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));
                                //horizontal t10
                                e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                    (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                     new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                                (img.YPos + 0.8f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));


                                // A T10 unit gets a red dog-leg from 0.4 of a cell down at the
                                // centre to the quarter column, then straight down. The T10 image
                                // is centred on the quarter column with its top at 0.75 of a cell.
                                e.Graphics.DrawImage(TImages.controller_T10_thumb, (img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer - TImages.controller_T10_thumb.Width / 2,
                            (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.controller_T10_thumb.Width, TImages.controller_T10_thumb.Height);
                        }



                        // The interface adaptor uses the same red path and the same position and
                        // size as the T10 image. If both flags are set, this image is drawn last
                        // and covers the T10 one.
                        if (myIndoor.InterfaceAdaptorForFSM)
                        {

                            //inside t10 vertical
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.4f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));
                            //horizontal t10
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.8f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));


                                e.Graphics.DrawImage(TImages.controller_interface_adaptor_for_FSM_thumb, (img.XPos + 0.25f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer - TImages.controller_T10_thumb.Width / 2,
                            (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.controller_T10_thumb.Width, TImages.controller_T10_thumb.Height);

                        }

                        // The remote sensor mirrors the T10 path onto the three-quarter column, to
                        // the right of the controllers, and uses the sensor image's own size.
                        if (myIndoor.Remote_Sensor)
                        {


                            //inside t10 vertical
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.4f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));
                            //horizontal t10
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.65f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.8f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));


                                // The sensor image is horizontally centred on the 0.75 column,
                                // with its top edge at 0.75 of a cell down.
                                e.Graphics.DrawImage(TImages.controller_sensor_thumb, (img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer - TImages.controller_sensor_thumb.Width / 2,
                            (img.YPos + 0.75f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.controller_sensor_thumb.Width, TImages.controller_sensor_thumb.Height);
                        }

                        // The schedule timer link runs right from the cell centre to 0.75 of the
                        // cell, then diagonally to (0.84, 0.59), where the clock image is placed
                        // using the sensor image's dimensions.
                        if (myIndoor.scheduleTimer)
                        {

                            //inside t10 vertical
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));
                            //horizontal t10
                            e.Graphics.DrawLine(Pens.Red, new PointF((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                (img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                                                 new PointF((img.XPos + 0.84f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer,
                                                            (img.YPos + 0.59f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));


                                e.Graphics.DrawImage(TImages.controller_clock_thumb, (img.XPos + 0.84f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer - TImages.controller_sensor_thumb.Width / 2,
                            (img.YPos + 0.59f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer, TImages.controller_sensor_thumb.Width, TImages.controller_sensor_thumb.Height);
                        }

                        //wiring groups
                        if ((myIndoor.group != null) && (this.System.WiringGroups.Contains(myIndoor.group)))
                        {
                            // This block runs only for units whose group is listed in
                            // System.WiringGroups; a group reference that is not in that list
                            // draws nothing.
                            TWiringGroup grp = myIndoor.group;
                            // The group's master unit is tagged with a blue "M" just left of and
                            // slightly above remoteCorner.
                            if (myIndoor == grp.masterIndoor)
                            {
                                e.Graphics.DrawString("M", MainGridFont, Brushes.Blue,
                                new PointF(remoteCorner.X - 0.15f * (GRID_SPACE_X * Zoom.Zoom),
                                remoteCorner.Y - 0.01f * (GRID_SPACE_Y * Zoom.Zoom)));
                            }

                            //look for a left hand unit that belongs to the group
                            bool exit = false;
                            bool exitMode = false;
                            // Neighbour lookups are capped at System.maxIDUXPos. Each call reports
                            // back through its ref flag, which decides below whether a link spans
                            // to the neighbour or stops at a short stub.
                            TIndoor leftIndoor = this.System.GetNeigbouringUnit(myIndoor, "LEFT", ref exit, Convert.ToInt32(this.System.maxIDUXPos));
                            TIndoor rightIndoor = this.System.GetNeigbouringUnit(myIndoor, "RIGHT", ref exitMode, Convert.ToInt32(this.System.maxIDUXPos));

                            bool aboveIndoorExists = false;
                            bool belowIndoorExists = false;
                            // The scan looks for other members of the same group on a higher row
                            // (smaller YPos) or a lower row. Units on the same row, including this
                            // one, set neither flag.
                            for (int idx = 0; idx < this.System.DrawingObjects.Count; idx++)
                            {
                                if (this.System.DrawingObjects[idx] is TIndoor)
                                {
                                    TIndoor neighbour = (TIndoor)this.System.DrawingObjects[idx];
                                    if (neighbour.group != null && neighbour.group == myIndoor.group)
                                    {
                                        if (neighbour.YPos < myIndoor.YPos)
                                        {
                                            aboveIndoorExists = true;
                                        }
                                        else if (neighbour.YPos > myIndoor.YPos)
                                        {
                                            belowIndoorExists = true;
                                        }
                                    }
                                    // The scan stops early once both an upper and a lower member
                                    // have been found, because neither flag can change after that.
                                    if (aboveIndoorExists)
                                    {
                                        if (belowIndoorExists) break;
                                    }
                                }
                            }
                            // groupLinked records whether a same-group neighbour was linked on
                            // this side. This stops the row-based fallback stubs below from
                            // drawing a second link on the same side.
                            bool groupLinked = false;
                            if (leftIndoor != null && leftIndoor.group == myIndoor.group)
                            {
                                groupLinked = true;
                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((img.XPos + 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));

                                // With exit set, the link runs left to leftIndoor's 0.7 point and
                                // the group label is centred between the two units. Without it,
                                // only a short stub and label are drawn inside this cell.
                                if (exit)
                                {
                                    //get the middle of the 2 indoors
                                    float middleXPos;
                                    // The midpoint is halfway from this unit's 0.3 point to the
                                    // neighbour's 0.7 point. For example, this unit at XPos 5 and
                                    // the neighbour at 3 give 5.3 + (3.7 - 5.3) / 2 = 4.5 grid
                                    // columns.
                                    middleXPos = myIndoor.XPos + 0.3f + ((leftIndoor.XPos + 0.7f) - (myIndoor.XPos + 0.3f)) / 2;
                                    middleXPos = middleXPos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;

                                    e.Graphics.DrawString("*" + grp.groupID.ToString(), MainGridFont, Brushes.Blue,
                                        new PointF(middleXPos, ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));

                                    e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((leftIndoor.XPos + 0.7f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                                }
                                else
                                {
                                    // The stub runs from 0.3 to 0.1 of the cell, and the
                                    // "*"-prefixed group ID is placed at 0.125 of the cell on the
                                    // same 0.7 row.
                                    float offset;
                                    offset = (img.XPos + 0.125f);
                                    offset = offset * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;

                                    e.Graphics.DrawString("*" + grp.groupID.ToString(), MainGridFont, Brushes.Blue,
                                            new PointF(offset, ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));

                                    e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                                ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                                new PointF(((img.XPos + 0.1f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                                ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                                }
                            }
                            // If a group member exists on a higher row but no left neighbour was
                            // linked, a left-hand stub and group label are drawn so that the group
                            // still shows a connection.
                            if (aboveIndoorExists && !groupLinked)
                            {
                                float offset;

                                offset = (img.XPos + 0.125f);
                                offset = offset * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;

                                e.Graphics.DrawString("*" + grp.groupID.ToString(), MainGridFont, Brushes.Blue,
                                    new PointF(offset, ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));


                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((img.XPos + 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));


                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((img.XPos + 0.1f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                            }
                            //reset flag
                            groupLinked = false;
                            // groupLinked is cleared before the right side so that the left-side
                            // result cannot suppress the right-hand fallback stub.
                            if (rightIndoor != null && rightIndoor.group == myIndoor.group)
                            {
                                groupLinked = true;
                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((img.XPos + 0.7f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                                // Here the flag is tested the other way round from the left side:
                                // the short right stub and label are drawn only when exitMode is
                                // false.
                                if (!exitMode)
                                {
                                    float offset;
                                    
                                    offset = (img.XPos + 0.8f);
                                    offset = offset * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;

                                    e.Graphics.DrawString("*" + grp.groupID.ToString(), MainGridFont, Brushes.Blue,
                                            new PointF(offset, ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));


                                    // The right stub runs from 0.7 to 0.9 of the cell. For
                                    // example, XPos 5 with a step of 80 draws it from grid x 5.7
                                    // to 5.9, or 456 to 472 pixels before scroll and margin.
                                    e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.7f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF((((img.XPos + 1) - 0.1f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                                }
                            }
                            // If a group member exists on a lower row but no right neighbour was
                            // linked, the right-hand stub and label are drawn.
                            if (belowIndoorExists && !groupLinked)
                            {
                                float offset;

                                offset = (img.XPos + 0.8f);
                                offset = offset * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;

                                e.Graphics.DrawString("*" + grp.groupID.ToString(), MainGridFont, Brushes.Blue,
                                    new PointF(offset, ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));


                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF(((img.XPos + 0.7f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));

                                e.Graphics.DrawLine(controlGroupPen, new PointF(((img.XPos + 0.7f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)),
                                            new PointF((((img.XPos + 1) - 0.1f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer),
                                            ((img.YPos + 0.7f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer)));
                            }
                        }
                    }

                    //paint entry directions
                    if (indoorThumbnail != null)
                    {
                        // img is known to be a TIndoor here, because this block sits inside the
                        // TIndoor branch.
                        TIndoor indoor2 = (TIndoor)(img);
                        if (indoor2.extension)
                        {
                            // The extension outline is twice the thumbnail's size and centred on
                            // the cell centre, so it frames the image with half a thumbnail of
                            // space on every side.
                            e.Graphics.DrawRectangle(extensionPen, new Rectangle(Convert.ToInt32(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer) - (indoorThumbnail.Width / 2 * 2)),
                                    Convert.ToInt32(((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer) - (indoorThumbnail.Height / 2 * 2)),
                                    Convert.ToInt32(indoorThumbnail.Width * 2),
                                    Convert.ToInt32(indoorThumbnail.Height * 2)));
                        }
                        // The thumbnail is drawn at its own pixel size, centred on the cell
                        // centre, so it does not stretch with zoom.
                        e.Graphics.DrawImage(indoorThumbnail, new Rectangle(Convert.ToInt32(((img.XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer) - (indoorThumbnail.Width / 2)),
                                    Convert.ToInt32(((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer) - (indoorThumbnail.Height / 2)),
                                    Convert.ToInt32(indoorThumbnail.Width),
                                    Convert.ToInt32(indoorThumbnail.Height)));

                        TSelectArea newArea = new TSelectArea();
                        // The hotspot rectangle is computed exactly like the drawn thumbnail, so
                        // clicks match what is on screen.
                        RectangleF rctNew = new Rectangle(Convert.ToInt32(((((TImageObject)(TIndoor)img).XPos + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer) - (indoorThumbnail.Width / 2)),
                                    Convert.ToInt32(((((TImageObject)(TIndoor)img).YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer) - (indoorThumbnail.Height / 2)),
                                    Convert.ToInt32(indoorThumbnail.Width),
                                    Convert.ToInt32(indoorThumbnail.Height));

                        // The scroll values are added back so that the stored area is in
                        // scrolled-content coordinates; the overlay loop above subtracts them
                        // again when drawing.
                        newArea.XPos = (int)rctNew.X + this.HorizontalScroll.Value;
                        newArea.YPos = (int)rctNew.Y + this.VerticalScroll.Value;
                        newArea.Width = indoorThumbnail.Width;
                        newArea.Height = indoorThumbnail.Height;
                        // realX and realY hold the cell centre in grid units; the current-hotspot
                        // square is centred on these values.
                        newArea.realX = ((TImageObject)indoor).XPos + 0.5f;
                        newArea.realY = ((TImageObject)indoor).YPos + 0.5f;
                        // Indoor thumbnails register PipeEntry areas, while outdoor thumbnails
                        // further down register GreenGrid areas.
                        newArea.AreaType = TSelectArea.Type.PipeEntry;
                        SelectHotspots.Add(newArea);                                                
                    }


                    //if exits

                    if (this.currInputMode == InputMode.PipeWork && indoor.HasExpansionValve)
                    {
                        // In PipeWork mode the expansion valve icon is centred three quarters of
                        // the way across the cell on the middle row, at the icon's own pixel size.
                        Rectangle expansionValveRect = new Rectangle(Convert.ToInt32(((img.XPos + 0.75f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer) - TImages.externalExpansionValve_thumb.Width / 2),
                                Convert.ToInt32(((img.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer) - TImages.externalExpansionValve_thumb.Height / 2),
                                Convert.ToInt32(TImages.externalExpansionValve_thumb.Width),
                                Convert.ToInt32(TImages.externalExpansionValve_thumb.Height));

                        //create a margin round the rectangle
                        SizeF size = e.Graphics.MeasureString(indoor.ExpansionValve.Code.ToString(), IUModel);
                        // The white background is 2 pixels wider on the left, extends right by the
                        // measured width of the code text, and is 2 pixels taller, so the icon and
                        // its number are legible over pipes.
                        Rectangle bg = new Rectangle(expansionValveRect.Left - 2, expansionValveRect.Top, expansionValveRect.Width + Convert.ToInt32(size.Width), expansionValveRect.Height + 2);


                        e.Graphics.FillRectangle(new SolidBrush(Color.White), bg);
                        
                        //draw expansion valve
                        e.Graphics.DrawImage(TImages.externalExpansionValve_thumb, expansionValveRect);

                        //draw text of no.
                        e.Graphics.DrawString(indoor.ExpansionValve.Code.ToString(), this.IUModel, Brushes.Black, new PointF(expansionValveRect.Right, expansionValveRect.Top + 3));
                    }

                }
                else if (img is TSolenoid)
                {


                    // Solenoid valves are drawn only in PipeWork mode, centred directly on their
                    // grid coordinate with no half-cell offset.
                    TSolenoid mySVK = (TSolenoid)(img);


                    if (currInputMode == InputMode.PipeWork)
                    {
                        //draw a double or a single valve
                        if (mySVK.doubleSVK)
                        {
                            // A double valve uses the double image, with its model ID written 5
                            // pixels to the right of the image's top-right corner.
                            RectangleF SVKrect = new RectangleF(img.XPos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value - TImages.solnoid_double_thumb.Width / 2 + MarginBuffer,
                                                                img.YPos * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value - TImages.solnoid_double_thumb.Height / 2 + MarginBuffer, 
                                TImages.solnoid_double_thumb.Width, TImages.solnoid_double_thumb.Height);
                            e.Graphics.DrawImage(TImages.solnoid_double_thumb, SVKrect);
                            e.Graphics.DrawString(mySVK.SVKModelID.ToString(), IUModel, Brushes.Black, new PointF(SVKrect.Right + 5, SVKrect.Top));
                        }
                        else
                        {
                            RectangleF SVKrect = new RectangleF(img.XPos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value - TImages.solnoid_diag.Width / 2 + MarginBuffer,
                                                                img.YPos * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value - TImages.solnoid_diag.Height / 2 + MarginBuffer,
                                            TImages.solnoid_diag.Width, TImages.solnoid_diag.Height);
                            e.Graphics.DrawImage(TImages.solnoid_diag, SVKrect);
                            // A single valve with a non-negative model ID shows that number,
                            // raised by GetSVKModelIDOffset. A negative ID shows a translated
                            // label in red instead.
                            if (mySVK.SVKModelID >= 0)
                            {
                                int offsetHeight = GetSVKModelIDOffset(mySVK);
                                e.Graphics.DrawString(mySVK.SVKModelID.ToString(), IUModel, Brushes.Black, new PointF(SVKrect.Right + 5, SVKrect.Top - offsetHeight));

                            }
                            else
                                e.Graphics.DrawString(sa.translateString(619), IUModel, Brushes.Red, new PointF(SVKrect.Right - 1, SVKrect.Top + 1));
                        }

                    }
                }


            }

            //add branch names
            if (this.currInputMode == InputMode.PipeWork || this.currInputMode == InputMode.Export)
            {
                this.PaintPipeWorkLabels(e.Graphics);
            }

            //snet
            PaintSNet(e.Graphics, this.System);



            //////OUTDOOR IMAGES STUFF

            //do this last to draw over the bitmaps from the indoors
            if (this.System.OutdoorUnits.Count != 0)
            {

                // This is half a grid step plus MarginBuffer, the shift that moves a whole-column
                // x to the column centre used by the manifold drops.
                float outdoorOffSetToCenter = GRID_SPACE_X * Zoom.Zoom / 2 + MarginBuffer;
                int lastArrow, outdoorCount;
                // lastArrow and outdoorCount both hold the outdoor count; lastArrow bounds the
                // outdoor drawing loop.
                lastArrow = this.System.OutdoorUnits.Count;
                outdoorCount = this.System.OutdoorUnits.Count;
                TOutdoor limit;
                if (this.currInputMode == InputMode.PipeWork)
                {
                    //pipe work
                    //draw the manifold lines

                    float mostLeft = 10000;
                    // These sentinels are replaced by the first unit's XPos on the first loop
                    // pass; XPos values outside the range -100 to 10000 would not replace them.
                    float mostRight = -100;
                    float tempYpos = 0;
                    if (outdoorCount > 1)
                    {
                        for (int m = 0; m < this.System.OutdoorUnits.Count; m++)
                        {
                            limit = (TOutdoor)this.System.OutdoorUnits[m];

                            // Each drop line is placed on the floored column, while mostLeft and
                            // mostRight track the raw XPos values.
                            float myXpos = (int)(Math.Floor(limit.XPos));
                            if (limit.XPos > mostRight)
                            {
                                mostRight = limit.XPos;
                            }
                            if (limit.XPos < mostLeft)
                            {
                                mostLeft = limit.XPos;
                            }

                            // tempYpos ends up as the last outdoor's YPos, and the shared manifold
                            // bar and the cut lines below use that one row.
                            tempYpos = limit.YPos;

                            // Each drop runs from 0.5 to 0.8 of a cell down, at (floor(XPos) +
                            // 0.55) * step + MarginBuffer. For example, XPos 2.5 with a step of 80
                            // gives x 44 + 160 = 204 plus margin.
                            e.Graphics.DrawLine(Pens.Brown, new PointF((myXpos + 0.05f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + outdoorOffSetToCenter, (tempYpos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                            new PointF((myXpos + 0.05f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + outdoorOffSetToCenter, (tempYpos + 0.8f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer));
                        }

                        // The manifold bar joins mostLeft to mostRight at 0.8 of a cell, offset by
                        // 0.05 of a cell plus MarginBuffer without the half-step centring used by
                        // the drops.
                        e.Graphics.DrawLine(Pens.Brown, new PointF((mostLeft + 0.05f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer, (tempYpos + 0.8f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                                    new PointF((mostRight + 0.05f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer, (tempYpos + 0.8f) * GRID_SPACE_Y * Zoom.Zoom - this.VerticalScroll.Value + MarginBuffer));
                    }

                    //cut lines out of the manifold for units to connect
                    for (int m = 0; m < this.System.OutdoorUnits.Count; m++)
                    {
                        limit = (TOutdoor)this.System.OutdoorUnits[m];
                        float myXpos = (int)(Math.Floor(limit.XPos));
                        if (this.System.OutdoorUnits.Count > 1)
                        {
                            e.Graphics.DrawLine(Pens.White, new PointF(myXpos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + 1.0f + outdoorOffSetToCenter, (tempYpos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                            new PointF(myXpos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + 1.0f + outdoorOffSetToCenter, (tempYpos + 0.85f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + 5 + MarginBuffer));

                            e.Graphics.DrawLine(Pens.White, new PointF(myXpos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value - 1.0f + outdoorOffSetToCenter, (tempYpos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer),
                            new PointF(myXpos * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value - 1.0f + outdoorOffSetToCenter, (tempYpos + 0.85f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + 5 + MarginBuffer));
                        }
                    }
                }

                //DRAW OUTDOORS
                for (int m = 0; m < lastArrow; m++)
                {
                    // Every entry in OutdoorUnits must be a TOutdoor; units whose image is null
                    // are skipped entirely, with no hotspot.
                    TOutdoor outdoor = (TOutdoor)this.System.OutdoorUnits[m];

                    Image outdoorThumbnail = outdoor.OutdoorImage;

                    //draw the outdoor
                    if (outdoorThumbnail != null)
                    {
                        // The extension frame is twice the image size plus 5 pixels on each side,
                        // centred on XPos * step. This frame does not add MarginBuffer.
                        if (outdoor.@extension)
                        {
                            //draw a rectangle
                            float outdoorX = outdoor.XPos - 0.5f;
                            int w = 5;
                            int wx = Convert.ToInt32(((outdoorX + 0.5f) * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + w) -
                                                        (outdoorThumbnail.Width / 2) * 2); //extend both sides
                            int y = Convert.ToInt32(((outdoor.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + w) - (outdoorThumbnail.Height / 2) * 2);  //extend both sides
                            int width = Convert.ToInt32((outdoorThumbnail.Width * 2) + (w * 2));
                            int height = Convert.ToInt32(((outdoorThumbnail.Height) * 2) + (w * 2));

                            e.Graphics.DrawRectangle(extensionPen, new Rectangle(wx, y, width, height));
                        }



                        //draw thumbnail
                        RectangleF outOrg = new RectangleF((outdoor.XPos) * (GRID_SPACE_X * Zoom.Zoom) - outdoorThumbnail.Width / 2 - this.HorizontalScroll.Value + MarginBuffer,
                                                                              outdoor.YPos * (GRID_SPACE_Y * Zoom.Zoom) + GRID_SPACE_Y * Zoom.Zoom / 4 - this.VerticalScroll.Value + MarginBuffer,
                                                                              outdoorThumbnail.Width, outdoorThumbnail.Height);

                        // The outdoor image is centred horizontally on its raw XPos and hangs a
                        // quarter cell below its row line.
                        e.Graphics.DrawImage(outdoorThumbnail, outOrg);

                        // The hotspot copies the drawn rectangle in scrolled-content coordinates;
                        // its grid point is XPos and 0.6 of a cell down.
                        TSelectArea newArea = new TSelectArea();
                        newArea.XPos = outOrg.X + this.HorizontalScroll.Value;
                        newArea.YPos = outOrg.Y + this.VerticalScroll.Value;
                        newArea.Width = outOrg.Width;
                        newArea.Height = outOrg.Height;
                        newArea.realX = ((TImageObject)outdoor).XPos;
                        newArea.realY = ((TImageObject)outdoor).YPos + 0.6f;
                        newArea.AreaType = TSelectArea.Type.GreenGrid;
                        SelectHotspots.Add(newArea);


                        //draw modelname
                        SizeF str1Size = e.Graphics.MeasureString(outdoor.Model, IUModel);
                        // The model name starts a third of its width left of the image and two
                        // line heights above its top.
                        e.Graphics.DrawString(outdoor.Model, this.IUModel, Brushes.Black, new PointF(outOrg.X - str1Size.Width / 3, outOrg.Top - str1Size.Height * 2));


                        //draw distributed capacity
                        string cooling = outdoor.NominalCooling.ToString("#0.00") + "kW";
                        string heating = outdoor.NominalHeating.ToString("#0.00") + "kW";

                        // The capacity value starts at the left edge of the truncated column and
                        // is vertically centred half a grid step below the truncated row.
                        int xMid = Convert.ToInt32(Math.Truncate((double)outdoor.XPos) * (GRID_SPACE_X * Zoom.Zoom)) - this.HorizontalScroll.Value + MarginBuffer;
                        float yMid = Convert.ToInt32((Math.Truncate((double)outdoor.YPos) + 0.5) * (GRID_SPACE_X * Zoom.Zoom)) - e.Graphics.MeasureString("X", this.IUModel).Height / 2 - this.VerticalScroll.Value + MarginBuffer;

                        // Nominal cooling is shown for either cooling flag or coolingOnly, and
                        // nominal heating is shown for either heating flag; with no flags set,
                        // neither is drawn.
                        if (this.System.showDistributedCoolingValues || this.System.coolingOnly || this.System.showCorrectedCoolingValues)
                        {
                                e.Graphics.DrawString(cooling, IUModel, Brushes.Blue, new PointF(xMid, yMid));
                        }
                        else if (this.System.showDistributedHeatingValues || this.System.showCorrectedHeatingValues)
                        {
                            e.Graphics.DrawString(heating, IUModel, Brushes.Red, new PointF(xMid, yMid));
                        }



                        if (this.System.coolingOnly)
                        {
                            // The cooling-only caption is centred over the image, one line height
                            // above its top.
                            string mystr = "Cooling Only";
                            int heightModelName = Convert.ToInt32(outOrg.X + outdoorThumbnail.Width / 2 - e.Graphics.MeasureString(mystr, IUModel).Width / 2);
                            e.Graphics.DrawString(mystr, this.IUModel, Brushes.Blue, new PointF(heightModelName, outOrg.Top - e.Graphics.MeasureString(mystr, IUModel).Height));
                        }


                    }
                }
            }


            // During a copy, each selected indoor's thumbnail is redrawn at its stored position as
            // a preview, centred on the column and a third of a cell down, without MarginBuffer.
            if (this.InCopyOperation)
            {
                for (i = 0; i < this.MultiSelectionList.Count; i++)
                {
                    ConvertPointToGridCoordinated(new PointF(currMousePos.X, currMousePos.Y));

                    TCopyIndoorObjects iC = (TCopyIndoorObjects)this.MultiSelectionList[i];
                    TIndoor indoor = iC.indoorObject;

                    float thumbNailOffsetX = GRID_SPACE_X * Zoom.Zoom / 2;

                    TIndoor copyIndoor = indoor;

                        // The thumbnail is fetched for the current Zoom, so the preview follows
                        // zoom even though the placed thumbnails do not.
                        Image indoorThumbnail = TImages.GetIndoorImageThumbnail(sa.TALVATOData, copyIndoor.IndoorDataObject.model, this.Zoom);
                        RectangleF body = new RectangleF(indoor.XPos * (GRID_SPACE_X * Zoom.Zoom) + thumbNailOffsetX - this.HorizontalScroll.Value,
                                                            indoor.YPos * (GRID_SPACE_Y * Zoom.Zoom) + (GRID_SPACE_Y * Zoom.Zoom) / 3 - this.VerticalScroll.Value, indoorThumbnail.Width, indoorThumbnail.Height);

                        // Shifting x back by half the width centres the preview image on the
                        // column centre.
                        body.X = body.X - body.Width / 2;
                        e.Graphics.DrawImage(indoorThumbnail, body);

                }
            }


            //rap valves
            if (this.currInputMode == InputMode.PipeWork)
            {
                // In PipeWork mode each RAP valve image is centred on its grid coordinate at its
                // own pixel size.
                for (i = 0; i < this.System.RAPValves.Count; i++)
                {
                    TRapValve rapValve = (TRapValve)this.System.RAPValves[i];
                    e.Graphics.DrawImage(TImages.rap_diag_thumb, new RectangleF(rapValve.XPos * (GRID_SPACE_X * Zoom.Zoom) + MarginBuffer - this.HorizontalScroll.Value - TImages.rap_diag_thumb.Width / 2,
                                        rapValve.YPos * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value - TImages.rap_diag_thumb.Height / 2 + MarginBuffer,
                                        TImages.rap_diag_thumb.Width, TImages.rap_diag_thumb.Height));
                }
            }



            //highlingt search path
            if (this.DrawHighlightLine)
            {
                if (this.currInputMode == InputMode.PipeWork)
                {
                    // The highlight needs both the last line and the picked pipe. Only the picked
                    // segment, from PipeStart to PipeEnd, is drawn, converted from grid to pixels.
                    if (LastPipeLine != null && PickPipe != null)
                    {
                        PointF drawPt1 = new PointF();
                        drawPt1.X = PickPipe.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;
                        drawPt1.Y = PickPipe.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer;

                        PointF drawPt2 = new PointF();
                        drawPt2.X = PickPipe.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;
                        drawPt2.Y = PickPipe.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer;

                        e.Graphics.DrawLine(PickPipeHighlightPen, drawPt1, drawPt2);
                    }
                }
                else if (this.currInputMode == InputMode.ControlWire)
                {
                    // In control-wire mode the picked wire segment is highlighted the same way,
                    // with its own pen.
                    if (LastControlWire != null && PickWire != null)
                    {
                        PointF drawPt1 = new PointF();
                        drawPt1.X = PickWire.wireStart.X * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;
                        drawPt1.Y = PickWire.wireStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer;

                        PointF drawPt2 = new PointF();
                        drawPt2.X = PickWire.wireEnd.X * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;
                        drawPt2.Y = PickWire.wireEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer;

                        e.Graphics.DrawLine(wireHighlightPen, drawPt1, drawPt2);
                    }

                }

            }
            

            //red branch indicators
            if (this.currInputMode == InputMode.PipeWork || this.currInputMode == InputMode.Export)
            {
                // Branch markers come near the end so that they sit over units and labels; Export
                // mode draws the pipe branches.
                this.PaintBranches(e.Graphics, this.System);
            }
            else if (this.currInputMode == InputMode.ControlWire || this.currInputMode == InputMode.Export)
            {
                this.PaintWiringBranches(e.Graphics, this.System);
            }


            // The input arrow is drawn only while the pipe input control is visible.
            // updateArrowStart runs first, before the arrow coordinates are read.
            if (arrow != null && this.pipeInput.Visible)
            {
                pipeInput.updateArrowStart();
                // Antialiasing is switched on only for the arrow and restored to HighSpeed
                // afterwards, so the rest of the drawing keeps the faster mode.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
               
                // The same segment is drawn twice, WhitePen first, so that ArrowPen is painted
                // over it.
                e.Graphics.DrawLine(WhitePen, new Point(arrow.X, arrow.Y), new Point(arrow.X1, arrow.Y1));
                e.Graphics.DrawLine(ArrowPen, new Point(arrow.X, arrow.Y), new Point(arrow.X1, arrow.Y1));
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            }


            //draw any text items
            if (this.System.textItems.Count > 0)
            {

                for (int ii = 0; ii < this.System.textItems.Count; ii++)
                {
                    TTextItem textItem = (TTextItem)this.System.textItems[ii];
                    // Text items are placed by their top-left grid coordinate with the usual
                    // scroll and margin conversion; they are not centred.
                    float drawX = textItem.X * (GRID_SPACE_X * Zoom.Zoom) - this.HorizontalScroll.Value + MarginBuffer;
                    float drawY = textItem.Y * (GRID_SPACE_Y * Zoom.Zoom) - this.VerticalScroll.Value + MarginBuffer;
                    // After drawing, the text's measured width and height in IUModel are written
                    // back to the item, so the stored size follows the font in use at the last
                    // paint.
                    e.Graphics.DrawString(textItem.text, IUModel, Brushes.Black, drawX, drawY);

                    //update size of text
                    textItem.drawWidth = Convert.ToInt32(e.Graphics.MeasureString(textItem.text, IUModel).Width);
                    textItem.drawHeight = Convert.ToInt32(e.Graphics.MeasureString(textItem.text, IUModel).Height);
                }

            }


            //call to base draw()
            base.OnPaint(e);

        }




    }
}
